/*
 * Types XmlSerializer fills from a directory Message, whose Body carries an Error, Status, Verify
 * or DirectoryDownloadResponse; ReadXMLHeaderString parses XML text into a Message, returned as
 * object for callers to cast.
 */
using System.IO;
using System.Xml.Serialization;

namespace HLS.SureScript.Classes
{
    /// <summary>
    /// A directory message; requests and responses share its namespace.
    /// </summary>
    public class Message
    {
        public const string Namespace = "http://www.surescripts.com/messaging";

        public Body Body;
    }

    public class Body
    {
        public Error Error;
        /// <summary>
        /// Status here is the empty class below, not the global Status enum, because the
        /// namespace's own type is found first.
        /// </summary>
        public Status Status;
        public Verify Verify;
        public DirectoryDownloadResponse DirectoryDownloadResponse;
    }

    public class Error
    {
        public string Code;
        public string DescriptionCode;
        public string Description;
    }

    public class Status { }

    public class Verify { }

    public class DirectoryDownloadResponse
    {
        public string URL;
    }

    public class DeserialiseXMLtoObject
    {
        public object ReadXMLHeaderString(string xml)
        {
            return new XmlSerializer(typeof(Message), Message.Namespace).Deserialize(new StringReader(xml));
        }
    }
}
