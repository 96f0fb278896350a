/*
 * Saves an object as XML to a file and reads it back, using an XmlSerializer built for the type
 * argument T. While offsetValues is set, every byte of the serialised output is raised by one
 * before writing, and lowered by one after reading. A file is therefore only readable by
 * ReadDataClass with the same setting, and raw XML files do not load.
 */
using System;
using System.IO;
using System.Xml.Serialization;

public class XMLWrite
{
    /// <summary>
    /// Both methods check this flag, so it must not change between writing a file and reading it
    /// back.
    /// </summary>
    private static bool offsetValues = true;

    public static bool WriteDataClass<T>(object data, string fileName) where T : new()
    {
        try
        {
            using (var outputStream = new MemoryStream())
            {
                XmlSerializer serializer = new XmlSerializer(typeof(T));
                serializer.Serialize(outputStream, data);
                outputStream.Seek(0, SeekOrigin.Begin);
                byte[] outputData = new byte[outputStream.Length];
                outputStream.Read(outputData, 0, (int)outputStream.Length);

                var buffer = outputData;
                if (offsetValues)
                {
                    for (int i = 0; i < buffer.Length; i++)
                    {
                        // Byte arithmetic wraps, so 255 becomes 0 here and becomes 255 again in
                        // ReadDataClass, and the round trip keeps every byte.
                        buffer[i]++;
                    }
                }

                File.WriteAllBytes(fileName, buffer);
            }
        }
        catch (Exception)
        {
            // Any failure, whether in serialisation or in writing the file, is reported only as
            // false; the exception is discarded.
            return false;
        }

        return true;
    }

    /// <summary>
    /// Unlike WriteDataClass, this method catches nothing, so a missing file or bad XML throws to
    /// the caller. The result is returned through data.
    /// </summary>
    public static void ReadDataClass<T>(string fileName, ref object data) where T : new()
    {
        XmlSerializer serializer = new XmlSerializer(typeof(T));

        byte[] inputData = File.ReadAllBytes(fileName);

        if (offsetValues)
        {
            for (int i = 0; i < inputData.Length; i++)
                inputData[i]--;
        }

        var inputStream = new MemoryStream(inputData);

        // The cast throws if the XML deserialises to something other than T.
        data = (T)serializer.Deserialize(inputStream);
    }
}
