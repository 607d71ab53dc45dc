/*
 * Wraps a DLMS meter session for the WPF main window. The constructor restores communication
 * settings from CommSettings.xml, builds a DLMSReader and wires its events, and Connection opens
 * or closes the link. Read, write and method calls run on a worker thread through Run and do
 * nothing unless Status is CONNECTED, so Status is a shared gate that reads ACTION while an
 * exchange is in progress. A System.Timers timer sends keep-alive requests between reader
 * transactions: it is stopped when a transaction starts and restarted when one finishes. Log lines
 * and the disconnect notice reach the window through its Dispatcher.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using Gurux.DLMS;
using Gurux.DLMS.Enums;
using Gurux.DLMS.Objects;
using System.Timers;
using Timer = System.Timers.Timer;
using BrareLix.Tasks;
using Gurux.DLMS.ManufacturerSettings;
using Gurux.Net;
using Gurux.Serial;
using BrareLix.Models;
using BrareLix.HelperClasses;

namespace BrareLix
{
    public class Driver
    {
        /// <summary>
        /// ACTION marks an exchange in progress. The public operations proceed only on CONNECTED,
        /// so a call made during ACTION or while DISCONNECTED returns without touching the meter.
        /// </summary>
        public enum EnumStatus
        { CONNECTED, DISCONNECTED, ACTION }
        /// <summary>
        /// Connection returns NONE both on a successful connect and on a disconnect. It returns one
        /// of the other values when validation or the DLMS handshake fails.
        /// </summary>
        public enum ErrorEnum
        { NONE, SRV_ADDRESS_INCORRECT, SERIAL_PORT_INCORRECT, TCP_ADDRESS_INCORRECT, DLMS_ERROR_CONNECTION, CONNECTION_WAS_LOSS, OTHER_REASON }

        public delegate void OnMessageBoxDelegate(String msg);
        /// <summary>
        /// Raised with a fixed read-error text whenever the reader reports a meter read error.
        /// </summary>
        public event OnMessageBoxDelegate OnMessageBox;

        public delegate void OnDriverDelegate(bool result);
        /// <summary>
        /// OnConnect is raised with true after a successful connect. OnDisconnect receives the
        /// graceful flag passed to disconnect.
        /// </summary>
        public event OnDriverDelegate OnConnect;
        public event OnDriverDelegate OnDisconnect;

        /// <summary>
        /// Target window for every Dispatcher-marshalled UI call below. It stays null when the
        /// parameterless constructor is used.
        /// </summary>
        private readonly MainWindow form;

        public TaskManager taskManager;

        public Back.Settings settings;
        public DLMSReader reader;

        public SPODESObjects SObjects;

        private EnumStatus status = EnumStatus.DISCONNECTED;
        public EnumStatus Status { get => status; set => status = value; }

        /// <summary>
        /// Interval and Elapsed handler are set in TimerKeepAliveStart, not here.
        /// </summary>
        Timer keepAliveTimer = new Timer();
        Timer waitRXTimer = new Timer();

        /// <summary>
        /// Leaves settings, reader, form and taskManager null, so members that use them cannot run
        /// on an instance built this way.
        /// </summary>
        public Driver() { }

        public Driver(MainWindow form)
        {
            settings = new Back.Settings();

            ConfiguratorSettings.CommunicationSettings comm = new ConfiguratorSettings.CommunicationSettings();
            // loadXML returns (false, null) when the file is missing or unreadable. Back.Settings
            // then keeps its own defaults.
            var verify = FileWork.loadXML(comm, "CommSettings.xml");
            if (verify.Item1)
            {
                comm = (ConfiguratorSettings.CommunicationSettings)verify.Item2;
                settings.serial.PortName = comm.serialConnection.serialPort;
                settings.ServerAddress = comm.accessControl.ServerAddress;
                // The password is held as UTF-8 bytes. Connection turns it back into a string with
                // the same encoding before saving.
                settings.Password = Encoding.UTF8.GetBytes(comm.accessControl.Password);
                settings.serial.BaudRate = comm.serialConnection.BaudRate;
                settings.ClientAddress = comm.accessControl.level;
                settings.net.HostName = comm.tcpConnection.IpAddress;
                settings.net.Port = comm.tcpConnection.port;
                settings.TcpTimeouts.WaitingTimeout = comm.tcpConnection.WaitingTimeout;
                settings.TcpTimeouts.RetryCount = comm.tcpConnection.RetryCount;
                settings.SerialTimeouts.WaitingTimeout = comm.serialConnection.WaitingTimeout;
                settings.SerialTimeouts.RetryCount = comm.serialConnection.RetryCount;
                // A stored value of 0 selects serial; any other value selects TCP.
                settings.connectionType = comm.ConnectionType == 0 ? Back.Settings.ConnectionType.SERIAL : Back.Settings.ConnectionType.TCP;
            }

            reader = new DLMSReader(settings);

            reader.OnDisconnect += () => { };
            reader.onMessage += AddToInfoListString;
            reader.OnTrace += AddToInfoListString;
            // Keep-alive traffic is paused while the reader runs a transaction and resumes when it
            // finishes, so keep-alive requests do not interleave with a transaction.
            reader.OnStartTransaction += (bool result) => { if (result) { TimerKeepAliveStop(); }; };
            reader.OnFinifshTransaction += (bool result) => { if (result) { TimerKeepAliveStart(); } };
            reader.OnTxPacket += () => { };
            reader.OnRxPacket += () => { };
            // Any reader error other than NONE tears down the session without calling the DLMS
            // disconnect sequence (graceful false).
            reader.OnError += async (DLMSReader.ReaderError err) => {if (err != DLMSReader.ReaderError.NONE){await this.disconnect(false); }};
            reader.OnErrorMeterRead += (DLMSReader.MeterError err) => { if (this.OnMessageBox != null) { this.OnMessageBox("Ошибка чтения"); } };

            this.form = form;
            this.SObjects = new SPODESObjects();
            // The task manager shares this reader and therefore the same media and client.
            this.taskManager = new TaskManager(this.reader);
        }

        /// <summary>
        /// Only the "The port is closed." InvalidOperationException is handled here. Other
        /// exceptions from the read, other InvalidOperationExceptions too, propagate to the caller.
        /// </summary>
        public async Task ReadOneObject(GXDLMSObject obj, int attributeIndex = 2, int attributeCount = 1)
        {
            try
            {
                if (Status == EnumStatus.CONNECTED)
                {
                    await Run(() => reader.ReadOneObject(obj, attributeIndex, attributeCount));
                }
            }
            catch (InvalidOperationException ex)
            {
                if (ex.Message == "The port is closed.")
                {
                    MsgHelper.AddMsgToMainWindowInfoListView("Выбарнный порт занят!", InfoType.Error);
                }
                else
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// Reads each pair's attribute index in list order inside a single Run. An exception stops
        /// the remaining reads and is rethrown by the await.
        /// </summary>
        public async Task ReadObjectsConfig(List<KeyValuePair<GXDLMSObject, int>> list)
        {
            if (Status == EnumStatus.CONNECTED)
            {
                await Run(() =>
                {
                    foreach (KeyValuePair<GXDLMSObject, int> it in list)
                    {
                        reader.Read(it.Key, it.Value);
                    }
                });
            }
        }

        /// <summary>
        /// Reads the listed attributes of one object in the given order. An empty list still passes
        /// through Run and briefly sets ACTION.
        /// </summary>
        public async Task Read(GXDLMSObject obj, List<int> attributeIndex)
        {
            if (Status == EnumStatus.CONNECTED)
            {
                await Run(() =>
                {
                    foreach (int attribute in attributeIndex)
                    {
                        reader.Read(obj, attribute);
                    }
                });
            }
        }

        public async Task ReadObjects(List<KeyValuePair<GXDLMSObject, int>> list)
        {
            if (Status == EnumStatus.CONNECTED)
            {
                await Run(() =>
                {
                    foreach (KeyValuePair<GXDLMSObject, int> it in list)
                    {
                        reader.Read(it.Key, it.Value);
                    }
                });
            }
        }

        public async Task WriteObjects(List<KeyValuePair<GXDLMSObject, int>> list)
        {
            if (Status == EnumStatus.CONNECTED)
            {
                await Run(() =>
                {
                    foreach (KeyValuePair<GXDLMSObject, int> it in list)
                    {
                        reader.Write(it.Key, it.Value);
                    }
                });
            }
        }

        /// <summary>
        /// Each attribute is written and then read back immediately, so the object holds the
        /// meter's value after the write.
        /// </summary>
        public async Task WriteReadObjectsConfig(List<KeyValuePair<GXDLMSObject, int>> list)
        {
            if (Status == EnumStatus.CONNECTED)
            {
                await Run(() =>
                {
                    foreach (KeyValuePair<GXDLMSObject, int> it in list)
                    {
                        reader.Write(it.Key, it.Value);
                        reader.Read(it.Key, it.Value);
                    }
                });
            }
        }

        /// <summary>
        /// Run is not awaited, so this returns before the exchange finishes. Any exception stays in
        /// the discarded Task and does not reach the caller.
        /// </summary>
        public void WriteReadObjects(List<KeyValuePair<GXDLMSObject, int>> list)
        {
            if (Status == EnumStatus.CONNECTED)
            {
                Run(() =>
                {
                    foreach (KeyValuePair<GXDLMSObject, int> it in list)
                    {
                        reader.Write(it.Key, it.Value);
                        reader.Read(it.Key, it.Value);
                    }
                });
            }
        }
        /// <summary>
        /// Returns false when the driver is not CONNECTED or when the write throws.
        /// </summary>
        public async Task<bool> Write(GXDLMSObject obj, int attributeIndex = 2, int attributeCount = 1)
        {
            var result = false;
            if (Status == EnumStatus.CONNECTED)
            {
               await Run(() =>
                {
                    try
                    {
                        // Any exception from the write is swallowed here and becomes a false
                        // result.
                        reader.Write(obj, attributeIndex, attributeCount);
                        result = true;
                    }
                    catch { result = false; }
                });
            }
            return result;
        }

        /// <summary>
        /// Fire-and-forget: the caller gets control back at once, and write errors are not reported
        /// to it.
        /// </summary>
        public void Write(GXDLMSObjectCollection obj, int attributeIndex = 2, int attributeCount = 1)
        {
            if (Status == EnumStatus.CONNECTED)
            {
               _ = Run(() =>
                 {
                     foreach (var it in obj)
                     {
                         reader.Write(it, attributeIndex, attributeCount);
                     }
                 });
            }
        }

        public void WriteList(List<KeyValuePair<GXDLMSObject, int>> list)
        {
            if (Status == EnumStatus.CONNECTED)
            {
               _ = Run(() =>
                 {
                     // The whole list goes to the reader in one WriteList call rather than one
                     // write per pair.
                     reader.WriteList(list);
                 });
            }
        }

        public async Task<bool> Method(GXDLMSObject it, int num)
        {
            var result = false;
            if (Status == EnumStatus.CONNECTED)
            {
                await Run(() =>
                {
                    // Methods without a parameter are invoked with the value 0 typed as
                    // DataType.None. The result is the reader's own success flag.
                    result = reader.Method(it, num, 0, DataType.None);
                });
            }
            return result;
        }

        public async Task<bool> MethodSecret(GXDLMSObject it, int num, byte[] pass)
        {
            var result = false;
            if (Status == EnumStatus.CONNECTED)
            {
                await Run(() =>
                {
                    // The secret is sent as an octet-string parameter to the method.
                    result = reader.Method(it, num, pass, DataType.OctetString);
                });
            }
            return result;
        }

        /// <summary>
        /// Runs a meter operation on a worker thread under ACTION. Status is CONNECTED again however
        /// the operation ends, and its error still reaches the caller.
        /// </summary>
        private Task Run(Action action) => Task.Run(() =>
        {
            Status = EnumStatus.ACTION;
            try { action(); }
            finally { Status = EnumStatus.CONNECTED; }
        });

        /// <summary>
        /// This bypasses Run. Status is neither checked nor set to ACTION, and the Task is not
        /// kept, so the transfer's outcome never reaches the caller.
        /// </summary>
        public void RunImageTransfer(byte[] file, byte[] identification)
        {
            Task.Run(() =>
            {
                reader.RunImageTransfer(file, identification);
            });
        }


        public async Task<(ErrorEnum, string)> Connection()
        {
            Boolean statusOperation;
            string model = null;
            var result = ErrorEnum.NONE;

            // An address of -1 is rejected before any media is chosen or opened.
            if (settings.client.ServerAddress == -1)
            {
                result = ErrorEnum.SRV_ADDRESS_INCORRECT;
            }
            else
            {
                if (settings.connectionType == Back.Settings.ConnectionType.SERIAL)
                {
                    settings.media = settings.serial;
                    reader.Media = settings.serial;
                    reader.Timeouts = settings.SerialTimeouts;
                    // The literal text "NULL" stands for no port chosen. A port that is already
                    // open while the driver is DISCONNECTED is treated as held elsewhere.
                    if ((settings.serial.PortName == "NULL") || (reader.Media.IsOpen && Status == EnumStatus.DISCONNECTED))
                    {
                        result = ErrorEnum.SERIAL_PORT_INCORRECT;
                    }
                }
                else if (settings.connectionType == Back.Settings.ConnectionType.TCP)
                {
                    settings.media = settings.net;
                    reader.Media = settings.net;
                    reader.Timeouts = settings.TcpTimeouts;
                    if ((String.IsNullOrEmpty(settings.net.HostName)) || (settings.net.Port == 0))
                    {
                        result = ErrorEnum.TCP_ADDRESS_INCORRECT;
                    }
                }
                else { result = ErrorEnum.OTHER_REASON; }
                // The call toggles the link. From DISCONNECTED it connects, from CONNECTED it
                // disconnects gracefully, and during ACTION it does nothing and still returns
                // NONE.
                if (result == ErrorEnum.NONE)
                {
                    statusOperation = false;
                    if (Status == EnumStatus.DISCONNECTED)
                    {
                        await Task.Run(() =>
                        {
                            // A fresh client is built from the current settings on each connect,
                            // so address or password edits take effect on the next connection.
                            settings.CreateClient();
                            reader.Client = settings.client;
                            Status = EnumStatus.ACTION;
                            statusOperation = reader.Connection();
                        });

                        // statusOperation is assigned on the worker thread and read only after the
                        // await completes.
                        if (statusOperation == false)
                        {
                            Status = EnumStatus.DISCONNECTED;
                            result = ErrorEnum.DLMS_ERROR_CONNECTION;
                        }
                        else
                        {
                            Status = EnumStatus.CONNECTED;

                            // The snapshot is taken from the settings that just connected
                            // successfully, before the model read.
                            ConfiguratorSettings.CommunicationSettings comSettings = new ConfiguratorSettings.CommunicationSettings()
                            {
                                accessControl = new ConfiguratorSettings.CommunicationSettings.AccessControl() { level = settings.ClientAddress, Password = Encoding.UTF8.GetString(settings.Password), ServerAddress = settings.ServerAddress },
                                serialConnection = new ConfiguratorSettings.CommunicationSettings.SerialConnection() { BaudRate = settings.serial.BaudRate, RetryCount = settings.SerialTimeouts.RetryCount, serialPort = settings.serial.PortName, WaitingTimeout = settings.SerialTimeouts.WaitingTimeout },
                                tcpConnection = new ConfiguratorSettings.CommunicationSettings.TcpConnection() { WaitingTimeout = settings.TcpTimeouts.WaitingTimeout, RetryCount = settings.TcpTimeouts.RetryCount, IpAddress = settings.net.HostName, port = settings.net.Port },
                                ConnectionType = settings.connectionType == Back.Settings.ConnectionType.SERIAL ? 0 : 1,
                            };
                            GXDLMSData type = SObjects.typePU;
                            // Status was set to CONNECTED just above, so ReadOneObject's gate lets
                            // this read through.
                            await ReadOneObject(type);
                            // A failed read that was only reported may leave Value without a
                            // byte array; the model then stays null and the connection stands.
                            model = type.Value is byte[] name ? Encoding.ASCII.GetString(name) : null;
                            // The settings are saved only after a successful connect, so the file
                            // always holds the last settings that worked.
                            FileWork.saveXML(comSettings, "CommSettings.xml");
                            // OnConnect fires only after the settings file has been written.
                            OnConnect?.Invoke(true);
                        }
                    }
                    else if (Status == EnumStatus.CONNECTED)
                    {
                        await this.disconnect(true);
                    }
                }
            }
            return (result, model);
        }

        /// <summary>
        /// Every path returns true. Callers learn the outcome through OnDisconnect and the window's
        /// Disconnecting call rather than the return value.
        /// </summary>
        private async Task<bool> disconnect(bool graceful)
        {
            // The reader disconnect and the window notice run on a worker thread, so a slow media
            // close does not block the caller's thread.
            await Task.Run(() =>
            {
                Status = EnumStatus.ACTION;
                reader.Disconnect(graceful);
                CallDisconnectMethodOnMainWindow();
            });
            TimerKeepAliveStop();
            // The worker has just set ACTION. OnDisconnect is raised only if Status was not
            // already DISCONNECTED when read here, which keeps a repeated teardown from firing it
            // twice.
            EnumStatus tmp = Status;
            Status = EnumStatus.DISCONNECTED;
            if (this.OnDisconnect != null && tmp != EnumStatus.DISCONNECTED) { this.OnDisconnect(graceful); }
            return true;
        }

        /// <summary>
        /// Runs only from CONNECTED and reads the backing field directly. Any exception becomes
        /// false. On a false result from the reader, Status stays ACTION, which gates off the other
        /// operations.
        /// </summary>
        public async Task<bool> KeepAlive()
        {
            Boolean result = false;
            try
            {
                if (status == EnumStatus.CONNECTED)
                {
                    await Task.Run(() =>
                    {
                        this.Status = EnumStatus.ACTION;
                        result = reader.KeepAlive();
                        if (result)
                        {
                            AddToInfoListString("KeepAlive");
                            this.Status = EnumStatus.CONNECTED;
                        };
                    });
                }
            }
            catch (Exception)
            {
                result = false;
            }           
            return result;
        }

        private void TimerKeepAliveStart()
        {
            keepAliveTimer.AutoReset = true;
            var timeouts = this.settings.connectionType == Back.Settings.ConnectionType.SERIAL ? this.settings.SerialTimeouts : this.settings.TcpTimeouts;
            // The interval is in milliseconds. For example, a waiting timeout of 5000 gives 5000 +
            // 50000 = 55000 ms between keep-alive requests.
            this.keepAliveTimer.Interval = timeouts.WaitingTimeout + 50000;
            this.keepAliveTimer.Start();
            // Removing the handler before adding it means repeated starts keep exactly one
            // subscription, so each tick sends one request.
            keepAliveTimer.Elapsed -= TimerKeepAliveTick;
            keepAliveTimer.Elapsed += TimerKeepAliveTick;
        }

        private void TimerKeepAliveStop()
        {
            this.keepAliveTimer.Stop();
        }

        private void TimerKeepAliverRestart()
        {
            this.keepAliveTimer.Stop();
            this.keepAliveTimer.Start();
        }

        /// <summary>
        /// Timer callbacks arrive on a thread-pool thread. KeepAlive catches its own exceptions, so
        /// this async void handler does not rethrow them.
        /// </summary>
        private async void TimerKeepAliveTick(object sender, EventArgs e)
        {
            await KeepAlive();
        }

        public void AddToInfoListString(string str, LogType logType = LogType.Info)
        {
            // BeginInvoke queues the call on the UI thread and returns without waiting. The entry
            // is added with LogType.Info whatever logType is passed.
            form.Dispatcher.BeginInvoke(new Action(() =>
            {
                form.AddLogBox(str, LogType.Info);
            }));
        }

        public void AddToErrorListString(string str, Models.InfoType infoType)
        {
            form.Dispatcher.BeginInvoke(new Action(() =>
            {
                form.AddErrorBox(str, infoType);
            }));
        }

        /// <summary>
        /// Called from the disconnect worker thread, so the window method is queued onto the UI
        /// thread instead of being called directly.
        /// </summary>
        public void CallDisconnectMethodOnMainWindow()
        {
            form.Dispatcher.BeginInvoke(new Action(() =>
            {
                form.Disconnecting();
            }));
        }
    }
}
