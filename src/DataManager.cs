/*
 * Reads and writes objects as XML with XmlSerializer, either in the per-user, per-domain isolated
 * store or at a plain file path. Loading from isolated storage never fails on a missing or
 * unreadable file. Instead it builds a fresh T from its parameterless constructor and saves it, so
 * the next load finds a file. SaveAppSettings sends a game's settings through the isolated-storage
 * save, and the path-based pair swaps backslashes for the platform's directory separator.
 */
using System;
using System.IO;
using System.IO.IsolatedStorage;
using System.Xml;
using System.Xml.Serialization;

namespace XNA_Engine_5_0_0
{
    public class DataManager
    {
        /// <summary>
        /// T must have a public parameterless constructor, because both fallback branches create a
        /// default instance through Activator.CreateInstance.
        /// </summary>
        public static T LoadIsolatedStorage<T>(String name)
        {
            IsolatedStorageFile store = IsolatedStorageFile.GetUserStoreForDomain();
            if (store.FileExists(name))
            {
                Type type = typeof(T);
                XmlSerializer ser = new XmlSerializer(type);
                StreamReader reader = new StreamReader(new IsolatedStorageFileStream(name, FileMode.Open, store));

                try
                {
                    T r = (T)ser.Deserialize(reader);
                    reader.Close(); 
                    store.Dispose();
                    return r;
                }
                catch (Exception)
                {
                    // The reader is closed first so the store file is released before
                    // SaveIsolatedStorage reopens it with FileMode.Create to overwrite the bad
                    // contents with defaults.
                    reader.Close();
                    Type td = typeof(T);
                    T ts = (T)Activator.CreateInstance(td);
                    SaveIsolatedStorage<T>(ts, name);
                    store.Dispose();
                    return ts;
                }
            }
            else
            {
                Type t = typeof(T);
                T o = (T) Activator.CreateInstance(t);
                SaveIsolatedStorage<T>(o, name); 
                store.Dispose();
                return o;
            }
        }
        /// <summary>
        /// FileMode.Create truncates an existing file before writing, and a serialization failure
        /// is only logged, so the caller gets no error.
        /// </summary>
        public static void SaveIsolatedStorage<T>(T o, String name)
        {
            IsolatedStorageFile store = IsolatedStorageFile.GetUserStoreForDomain();

            Type type = typeof(T);
            XmlSerializer ser = new XmlSerializer(type);
            StreamWriter streamWriter = new StreamWriter(new IsolatedStorageFileStream(name, FileMode.Create, store));

            try
            {
                //serializer code
                ser.Serialize(streamWriter, o);
                streamWriter.Close();
            }
            catch
            {
                System.Diagnostics.Debug.WriteLine("Save Data Error");
                streamWriter.Close();
            }
            store.Dispose();

        }
        public static void SaveAppSettings(Game1 game)
        {
            SaveIsolatedStorage<AppSettings>(game.settings, game.AppSettingsLoc);
        }
        /// <summary>
        /// There is no existence check or fallback here, so a missing file or bad XML throws to the
        /// caller.
        /// </summary>
        public static T LoadPathStorage<T>(String name) 
        {
            Type type = typeof(T);
            XmlSerializer xser = new XmlSerializer(type);
            // For example, "Xml\\a.xml" becomes "Xml/a.xml" where the separator is a forward
            // slash.
            name = name.Replace('\\', Path.DirectorySeparatorChar);
            
            //accessing file
            using (XmlReader reader = XmlReader.Create(name))
            {
                //deserializing code
                T o = (T)xser.Deserialize(reader);
                reader.Close(); 
                return o;
            }
        }
        public static void SavePathStorage<T>(T o, String name)
        {
            Type type = typeof(T);
            XmlSerializer xser = new XmlSerializer(type);
            name = name.Replace('\\', Path.DirectorySeparatorChar);
            // Only the relative folder "Xml" is created, so a name under any other folder needs
            // that folder to exist already.
            if (!Directory.Exists("Xml"))
            {
                Directory.CreateDirectory("Xml"); 
            }

            XmlWriterSettings settings = new XmlWriterSettings();
            // Entitize writes newlines inside text as character references, so they read back
            // unchanged.
            settings.NewLineHandling = NewLineHandling.Entitize;
            settings.Indent = true;
            
            //accessing file
            using (XmlWriter writer = XmlWriter.Create(name, settings))
            {
                //serializer code
                xser.Serialize(writer, o);
                writer.Close();
            }
            xser = null;
        }
    }
}
