/*
 * Holds the settings for a DLMS secure client that talks over a serial line or TCP: addresses,
 * authentication, password, per-medium timeouts, and the client and media objects. The constructor
 * builds the client from the stored access-control values, then the serial medium, then the TCP
 * medium. The property setters update the stored values and, once a client exists, copy them to
 * it, so later changes reach the live client.
 */
using System.Text;
using Gurux.Common;
using Gurux.Serial;
using Gurux.Net;
using Gurux.DLMS.Secure;
using Gurux.DLMS.Enums;
using Gurux.DLMS;

namespace Back
{
  public class Settings 
  {
    public enum ConnectionType 
    {
      SERIAL,
      TCP,
    };
    /// <summary>
    /// Not assigned in this class, so it keeps the enum default, SERIAL.
    /// </summary>
    public ConnectionType connectionType;
    public IGXMedia media;
    public GXDLMSSecureClient client;
    public GXSerial serial;
    public GXNet net;

    public class Timeouts
    {
      public int WaitingTimeout = 2000;
      public int RetryCount = 2;
    }

    /// <summary>
    /// Each medium gets its own instance, so changing one set of timeouts leaves the other
    /// unchanged.
    /// </summary>
    public Timeouts TcpTimeouts = new Timeouts();
    public Timeouts SerialTimeouts = new Timeouts();

    public class AccessControlSettings
    {
      public int ServerAddress = -1;
      public int ClientAddress = 48;
      public Authentication AuthType = Authentication.High;
      public byte[] Password = Encoding.UTF8.GetBytes("PLACEHOLDER_PASS");
    }

    private AccessControlSettings accessControlSettings = new AccessControlSettings();

    /// <summary>
    /// Reads and writes go through the private access-control object, which CreateClient copies
    /// from.
    /// </summary>
    public byte[] Password
    {
      get
      {
        return accessControlSettings.Password;
      }
      set
      {
        accessControlSettings.Password = value;
        if (client != null)
        {
          client.Password = value;
        }
      }
    }
    public int ServerAddress
    {
      get
      {
        return accessControlSettings.ServerAddress;
      }
      set
      {
        accessControlSettings.ServerAddress = value;
        if (client != null)
        {
          client.ServerAddress = value;
        }
      }
    }
    public int ClientAddress
    {
      get
      {
        return accessControlSettings.ClientAddress;
      }
      set
      {
        // Only 16, 32 and 48 are accepted, mapping to None, Low and High authentication. Any other
        // value, such as 20, returns early and changes neither the address nor the authentication.
        if (value == 16)
          accessControlSettings.AuthType = Authentication.None;
        else if (value == 32)
          accessControlSettings.AuthType = Authentication.Low;
        else if (value == 48)
          accessControlSettings.AuthType = Authentication.High;
        else
          return;
        accessControlSettings.ClientAddress = value;
        if (client != null)
        {
          // The live client's authentication is updated together with the address.
          client.ClientAddress = value;
          client.Authentication = accessControlSettings.AuthType;
        }
      }
    }
    /// <summary>
    /// Replaces any existing client with a new one that holds only the stored settings.
    /// </summary>
    public void CreateClient()
    {
      client = new GXDLMSSecureClient(true);
       
      client.ServerAddress = accessControlSettings.ServerAddress;
      client.ClientAddress = accessControlSettings.ClientAddress;
      client.Password = accessControlSettings.Password;
      client.Authentication = accessControlSettings.AuthType;
      client.HdlcSettings.SenderFrame = 128; //0x80
      client.HdlcSettings.ReceiverFrame = 128; //0x80
      client.HdlcSettings.WindowSizeTX = 1; //1
      client.HdlcSettings.WindowSizeRX = 1; //1
      client.HdlcSettings.UseFrameSize = true;
      //Change PDU size.
      client.Settings.MaxPduSize = 0xFFFF;
    }
    public Settings()
    {
      CreateClient();
      CreateSerial();
      CreateNet();
    }

    public void CreateSerial()
    {
      // Only this method assigns media, so it still refers to the serial port after CreateNet
      // runs.
      media = new GXSerial();
      serial = media as GXSerial;
      serial.PortName = "NULL";
      serial.DataBits = 8;
      serial.Parity = System.IO.Ports.Parity.None;
      serial.StopBits = System.IO.Ports.StopBits.One;
    }
    public void CreateNet()
    {
      net = new GXNet();
      net.Protocol = NetworkType.Tcp;
      net.Port = 4500;
    }
  }
};
