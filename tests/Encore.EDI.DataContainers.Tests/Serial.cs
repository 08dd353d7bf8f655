using System;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using Encore.CoreExceptions;
using Xunit;

namespace Encore.EDI.DataContainers.Tests
{
    /// <summary>
    /// Moves containers through BinaryFormatter, and builds stored layouts by hand.
    /// </summary>
    internal static class Serial
    {
        public static T RoundTrip<T>(T value)
        {
            using (var stream = new MemoryStream())
            {
                var formatter = new BinaryFormatter();
                formatter.Serialize(stream, value);
                stream.Position = 0;
                return (T)formatter.Deserialize(stream);
            }
        }

        /// <summary>
        /// What the container's own GetObjectData writes, with each key/value pair of changes put
        /// in place of the written one (added when new, dropped when the value is null).
        /// </summary>
        public static SerializationInfo Layout(ISerializable source, params object[] changes)
        {
            var written = new SerializationInfo(source.GetType(), new FormatterConverter());
            source.GetObjectData(written, new StreamingContext());
            var info = new SerializationInfo(source.GetType(), new FormatterConverter());
            foreach (SerializationEntry entry in written)
            {
                bool changed = false;
                for (int i = 0; i < changes.Length; i += 2)
                    changed |= (string)changes[i] == entry.Name;
                if (!changed)
                    info.AddValue(entry.Name, entry.Value, entry.ObjectType);
            }
            for (int i = 0; i < changes.Length; i += 2)
            {
                if (changes[i + 1] != null)
                    info.AddValue((string)changes[i], changes[i + 1]);
            }
            return info;
        }

        /// <summary>
        /// Calls the container's reading constructor on a stored layout.
        /// </summary>
        public static T Read<T>(SerializationInfo info)
        {
            try
            {
                return (T)Activator.CreateInstance(typeof(T), BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic,
                    null, new object[] { info, new StreamingContext() }, null);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>
        /// Reads a stored layout that the container must reject, and gives the message it rejects
        /// it with.
        /// </summary>
        public static string Rejected<T>(ISerializable source, params object[] changes)
        {
            return Assert.Throws<EncoreException>(() => Read<T>(Layout(source, changes))).Message;
        }
    }
}
