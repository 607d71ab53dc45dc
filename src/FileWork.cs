/*
 * Static helpers that persist objects as XML through XmlSerializer and open or save them via Win32
 * file dialogs. Failures in serialization or file access become return values rather than
 * exceptions. openFile and saveFile put a file dialog in front of loadXML and saveXML.
 */
using Microsoft.Win32;
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace BrareLix
{
    /// <summary>
    /// десериализация, сериализация объекта и сохранение, открытие диск
    /// </summary>
    public class FileWork
    {
        /// <summary>
        /// Returns false on any exception instead of throwing.
        /// </summary>
        public static bool saveXML(object obj, string filepath)
        {
            try
            {
                // The serializer is built for the runtime type of obj, so derived objects are
                // written with their own members.
                var serializer = new XmlSerializer(obj.GetType());
                // StreamWriter replaces any existing file at this path.
                StreamWriter writer = new StreamWriter(filepath);
                serializer.Serialize(writer, obj);
                writer.Close();
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// obj supplies only the type to deserialize. The caller must cast Item2 and check Item1
        /// first.
        /// </summary>
        public static (bool,Object) loadXML(Object obj, string filepath)
        {
            try
            {
                var serializer = new XmlSerializer(obj.GetType());
                StreamReader readStream = new StreamReader(filepath);
                obj = serializer.Deserialize(readStream);
                readStream.Close();
            }
            catch
            {
                return (false, null);
            }
            return (true, obj);
        }

        public static Object openFile(Object obj, String filter)
        {
            OpenFileDialog dlg = new OpenFileDialog()
            {
                Filter = filter
            };
            var res = dlg.ShowDialog();
            // Returns the whole (bool, Object) tuple from loadXML boxed as Object, not the
            // deserialized object itself. When the dialog is cancelled it returns null.
            return res == false ? null : loadXML(obj, dlg.FileName);
        }

        public static void saveFile(Object obj, String filter)
        {
            SaveFileDialog dlg = new SaveFileDialog()
            {
                Filter = filter,
            };
            var res = dlg.ShowDialog();
            if (res == false) return;
            // The result of saveXML is discarded, so a failed save goes unreported to the caller.
            saveXML(obj, dlg.FileName);
        }
    }

   
}
