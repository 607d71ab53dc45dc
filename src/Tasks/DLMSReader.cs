using System;
using System.Collections.Generic;
using BrareLix.Models;
using Gurux.Common;
using Gurux.DLMS;
using Gurux.DLMS.Enums;
using Gurux.DLMS.Internal;
using Gurux.DLMS.Objects;
using Gurux.DLMS.Secure;

namespace BrareLix.Tasks
{
    /// <summary>
    /// Обмен с прибором учёта: запросы клиента Gurux через выбранную среду (COM-порт или TCP).
    /// Одновременно идёт только один обмен: поток задач, драйвер и таймер KeepAlive вызывают
    /// один и тот же объект.
    /// </summary>
    public class DLMSReader
    {
        public enum ReaderError
        { NONE, MEDIA }

        public enum MeterError
        { NONE, READ }

        public delegate void MessageDelegate(string msg, LogType type);

        public event Action OnDisconnect;
        public event MessageDelegate onMessage;
        public event MessageDelegate OnTrace;
        /// <summary>
        /// Before and after each exchange; the driver stops the keep-alive timer on the first and
        /// starts it on the second.
        /// </summary>
        public event Action<bool> OnStartTransaction;
        public event Action<bool> OnFinifshTransaction;
        public event Action OnTxPacket;
        public event Action OnRxPacket;
        /// <summary>The link failed while connected; the driver then disconnects.</summary>
        public event Action<ReaderError> OnError;
        /// <summary>The meter refused a read.</summary>
        public event Action<MeterError> OnErrorMeterRead;

        public IGXMedia Media { get; set; }
        public Back.Settings.Timeouts Timeouts { get; set; }
        public GXDLMSSecureClient Client { get; set; }

        private readonly object sync = new object();
        private bool connected;

        public DLMSReader(Back.Settings settings)
        {
            Media = settings.media;
            Client = settings.client;
            Timeouts = settings.SerialTimeouts;
        }

        /// <summary>
        /// Opens the media and associates; false when either fails.
        /// </summary>
        public bool Connection()
        {
            lock (sync)
            {
                try
                {
                    Media.Open();
                    Client.ParseAAREResponse(SendReceive(Client.AARQRequest()));
                    connected = true;
                    onMessage?.Invoke("Соединение установлено", LogType.Info);
                    OnFinifshTransaction?.Invoke(true);
                    return true;
                }
                catch (Exception ex)
                {
                    onMessage?.Invoke("Ошибка соединения: " + ex.Message, LogType.Info);
                    Media.Close();
                    return false;
                }
            }
        }

        /// <summary>
        /// Releases the association when graceful is true, then always closes the media.
        /// </summary>
        public bool Disconnect(bool graceful)
        {
            lock (sync)
            {
                try
                {
                    if (graceful && connected)
                    {
                        SendReceive(Client.ReleaseRequest());
                    }
                }
                catch (Exception)
                {
                    // The media is closed below whatever the meter answered.
                }
                connected = false;
                Media.Close();
                onMessage?.Invoke("Соединение разорвано", LogType.Info);
                OnDisconnect?.Invoke();
                return true;
            }
        }

        public bool KeepAlive()
        {
            try
            {
                Transaction(() => Client.ParseResponse(SendReceive(Client.GetKeepAlive()), out _));
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Reads one attribute into the object; throws when the meter refuses it.
        /// </summary>
        public object Read(GXDLMSObject obj, int attributeIndex)
        {
            return Transaction(() =>
            {
                try
                {
                    var value = Client.ParseResponse(SendReceive(Client.Read(obj, attributeIndex)), out DataType type);
                    Client.UpdateValue(obj, attributeIndex, value, type);
                    return value;
                }
                catch (GXDLMSException)
                {
                    OnErrorMeterRead?.Invoke(MeterError.READ);
                    throw;
                }
            });
        }

        public void ReadOneObject(GXDLMSObject obj, int attributeIndex, int attributeCount)
        {
            for (int i = 0; i != attributeCount; ++i)
            {
                Read(obj, attributeIndex + i);
            }
        }

        /// <summary>
        /// Sends the object's value of the attribute; throws when the meter refuses it.
        /// </summary>
        public void Write(GXDLMSObject obj, int attributeIndex)
        {
            Transaction(() => Client.ParseResponse(SendReceive(Client.Write(obj, attributeIndex)), out _));
        }

        public void Write(GXDLMSObject obj, int attributeIndex, int attributeCount)
        {
            for (int i = 0; i != attributeCount; ++i)
            {
                Write(obj, attributeIndex + i);
            }
        }

        public void WriteList(List<KeyValuePair<GXDLMSObject, int>> list)
        {
            foreach (var it in list)
            {
                Write(it.Key, it.Value);
            }
        }

        /// <summary>
        /// Puts the value into the object, in the shape GetValues gives it, and sends it in the
        /// type the attribute was read with.
        /// </summary>
        public void WriteOneObject(GXDLMSObject obj, int attribute, object value)
        {
            obj.SetValue(attribute, value);
            Write(obj, attribute);
        }

        /// <summary>
        /// Invokes a method; false when the meter refuses it. With DataType.None the parameter is
        /// sent in the type of its value.
        /// </summary>
        public bool Method(GXDLMSObject obj, int methodIndex, object parameter, DataType type)
        {
            return Transaction(() =>
            {
                try
                {
                    Client.ParseResponse(SendReceive(Client.Method(obj, methodIndex, parameter, type)), out _);
                    return true;
                }
                catch (GXDLMSException ex)
                {
                    onMessage?.Invoke("Прибор учёта отклонил вызов метода: " + ex.Message, LogType.Info);
                    return false;
                }
            });
        }

        public void GetProfileGenericColumns(GXDLMSProfileGeneric pg)
        {
            Read(pg, 3);
        }

        /// <summary>
        /// Replaces the buffer with the rows whose date-time lies between start and end.
        /// </summary>
        public void ReadRowsByRange(GXDLMSProfileGeneric pg, DateTime start, DateTime end)
        {
            Transaction(() =>
            {
                var value = Client.ParseResponse(SendReceive(Client.ReadRowsByRange(pg, start, end)), out DataType type);
                Client.UpdateValue(pg, 2, value, type);
                return value;
            });
        }

        /// <summary>
        /// Image transfer 0.0.44.0.0.255: initiate, the blocks, verify, activate. The result is
        /// reported in the log only.
        /// </summary>
        public void RunImageTransfer(byte[] image, byte[] identification)
        {
            var target = new GXDLMSImageTransfer { LogicalName = "0.0.44.0.0.255" };
            try
            {
                Read(target, 5);
                if (!target.ImageTransferEnabled)
                {
                    onMessage?.Invoke("Передача образа ПО запрещена в приборе учёта", LogType.Info);
                    return;
                }
                Read(target, 2);
                int size = (int)target.ImageBlockSize;
                bool result = Method(target, 1, new GXStructure { identification, (uint)image.Length }, DataType.None);
                for (int n = 0; result && n * size < image.Length; ++n)
                {
                    var block = image.AsSpan(n * size, Math.Min(size, image.Length - n * size)).ToArray();
                    result = Method(target, 2, new GXStructure { (uint)n, block }, DataType.None);
                }
                result = result && Method(target, 3, (sbyte)0, DataType.None) && Method(target, 4, (sbyte)0, DataType.None);
                onMessage?.Invoke(result ? "Прошивка загружена и активирована" : "Прибор учёта не принял прошивку", LogType.Info);
            }
            catch (Exception ex)
            {
                onMessage?.Invoke("Ошибка загрузки прошивки: " + ex.Message, LogType.Info);
            }
        }

        private T Transaction<T>(Func<T> action)
        {
            lock (sync)
            {
                OnStartTransaction?.Invoke(true);
                try
                {
                    return action();
                }
                finally
                {
                    OnFinifshTransaction?.Invoke(true);
                }
            }
        }

        /// <summary>
        /// Sends a frame and waits for the reply, sending again after a timeout up to RetryCount
        /// times; a reply with another invoke id answers an earlier request and is dropped. A failure
        /// of the link while connected raises OnError.
        /// </summary>
        private byte[] SendReceive(byte[] frame)
        {
            for (int attempt = 0; ; ++attempt)
            {
                try
                {
                    OnTrace?.Invoke("TX: " + BitConverter.ToString(frame), LogType.Info);
                    Media.Send(frame);
                    OnTxPacket?.Invoke();
                    byte[] header, reply;
                    do
                    {
                        header = Media.Receive(GXDLMSCodec.HeaderLength, Timeouts.WaitingTimeout);
                        reply = Media.Receive(GXDLMSCodec.PayloadLength(header), Timeouts.WaitingTimeout);
                    }
                    while (GXDLMSCodec.InvokeId(header) != GXDLMSCodec.InvokeId(frame));
                    OnRxPacket?.Invoke();
                    OnTrace?.Invoke("RX: " + BitConverter.ToString(reply), LogType.Info);
                    return reply;
                }
                catch (TimeoutException) when (attempt < Timeouts.RetryCount)
                {
                }
                catch (Exception ex) when (connected && ex is TimeoutException or System.IO.IOException)
                {
                    OnError?.Invoke(ReaderError.MEDIA);
                    throw;
                }
            }
        }
    }
}
