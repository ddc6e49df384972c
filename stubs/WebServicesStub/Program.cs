// Stand-in for the Surescripts and HLS web services and the prescriber directory behind them, which
// can't be reached here. It listens on the address of the service URLs in the program's App.config,
// answers the SOAP operations the program calls, and serves the directory at <address>directory, the
// zips the directory makes at <address>files/ and those the web services fetch at <address>downloads/.
// The directory zips the fixed-width file named on the command line.
//   WebServicesStub.exe <directory file> [address]   runs the stand-in until it is stopped
//   WebServicesStub.exe encode <text>                 prints text encoded as the config's DBCONFIG is
using System;
using System.IO;
using System.Linq;
using System.IO.Compression;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Xml.Linq;

namespace WebServicesStub
{
    public class StubServer
    {
        static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        static readonly XNamespace Tempuri = "http://tempuri.org/";
        static readonly XNamespace Msg = "http://www.surescripts.com/messaging";

        readonly HttpListener listener = new HttpListener();
        readonly string address, directoryFile, served;
        int zipCount;

        public StubServer(string directoryFile, string address = "http://localhost:8731/")
        {
            this.address = address;
            this.directoryFile = Path.GetFullPath(directoryFile);
            served = Path.Combine(Path.GetDirectoryName(this.directoryFile), "served");
            Directory.CreateDirectory(Path.Combine(served, "files"));
            Directory.CreateDirectory(Path.Combine(served, "downloads"));
            listener.Prefixes.Add(address);
        }

        public void Start()
        {
            listener.Start();
            new Thread(() =>
            {
                while (true)
                {
                    HttpListenerContext context = listener.GetContext();
                    ThreadPool.QueueUserWorkItem(_ => Handle(context));
                }
            }) { IsBackground = true }.Start();
        }

        void Handle(HttpListenerContext context)
        {
            try
            {
                string path = context.Request.Url.AbsolutePath;
                byte[] answer;
                if (context.Request.HttpMethod == "GET")
                {
                    string file = Path.Combine(served, Path.GetFileName(Path.GetDirectoryName(path)), Path.GetFileName(path));
                    if (!File.Exists(file)) { context.Response.StatusCode = 404; context.Response.Close(); return; }
                    answer = File.ReadAllBytes(file);
                }
                else
                {
                    string body = new StreamReader(context.Request.InputStream).ReadToEnd();
                    answer = Encoding.UTF8.GetBytes(path == "/directory" ? DirectoryAnswer(body) : SoapAnswer(body));
                    context.Response.ContentType = "text/xml; charset=utf-8";
                }
                context.Response.OutputStream.Write(answer, 0, answer.Length);
                context.Response.Close();
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex);
                context.Response.StatusCode = 500;
                context.Response.Close();
            }
        }

        // The directory: a download request gets the directory file zipped, answered by the zip's name.
        string DirectoryAnswer(string request)
        {
            XElement body = XElement.Parse(request).Element(Msg + "Body");
            if (body == null || body.Element(Msg + "DirectoryDownload") == null)
                return ErrorMessage("1010", "Not a directory download request");
            string name = "Directory_" + DateTime.Now.ToString("yyyyMMddHHmmss") + "_" + Interlocked.Increment(ref zipCount) + ".zip";
            using (ZipArchive zip = new ZipArchive(File.Create(Path.Combine(served, "files", name)), ZipArchiveMode.Create))
            using (Stream entry = zip.CreateEntry(Path.GetFileName(directoryFile)).Open())
            using (FileStream source = File.OpenRead(directoryFile))
                source.CopyTo(entry);
            return Message(new XElement(Msg + "DirectoryDownloadResponse", new XElement(Msg + "URL", name)));
        }

        static string ErrorMessage(string descriptionCode, string description)
        {
            return Message(new XElement(Msg + "Error",
                new XElement(Msg + "Code", "900"),
                new XElement(Msg + "DescriptionCode", descriptionCode),
                new XElement(Msg + "Description", description)));
        }

        static string Message(XElement body)
        {
            return new XElement(Msg + "Message", new XElement(Msg + "Body", body)).ToString();
        }

        string SoapAnswer(string envelope)
        {
            XElement call = (XElement)XElement.Parse(envelope).Element(Soap + "Body").FirstNode;
            Func<string, string> arg = name => (string)call.Element(Tempuri + name) ?? "";
            string result;
            switch (call.Name.LocalName)
            {
                case "SSDirectoryRequest":
                    result = DirectoryRequest(arg("SSRequestURL"), arg("XMLString"));
                    break;
                case "SSDirectoryDownloadRequest":
                    string url = (string)XElement.Parse(DirectoryRequest(arg("SSRequestURL"), arg("XMLString"))).Descendants(Msg + "URL").FirstOrDefault();
                    result = url == null ? "" : Fetch(arg("SSZipURL") + url, arg("filename") + ".zip");
                    break;
                case "SSPrescriberZipDownload":
                    result = Fetch(arg("SSZipURL"), arg("filename"));
                    break;
                default:
                    throw new NotSupportedException(call.Name.LocalName);
            }
            string op = call.Name.LocalName;
            return new XElement(Soap + "Envelope", new XElement(Soap + "Body",
                new XElement(Tempuri + (op + "Response"), new XElement(Tempuri + (op + "Result"), result)))).ToString();
        }

        // Sends the message to the directory, when the address is the directory's.
        string DirectoryRequest(string url, string xml)
        {
            if (url != address + "directory") return ErrorMessage("1000", "No directory at " + url);
            using (WebClient client = new WebClient())
                return client.UploadString(url, xml);
        }

        // Downloads a zip and answers with the address the program downloads it from.
        string Fetch(string url, string filename)
        {
            string name = Path.GetFileName(filename);
            using (WebClient client = new WebClient())
                client.DownloadFile(url, Path.Combine(served, "downloads", name));
            return address + "downloads/" + name;
        }

        public static string Encode(string text)
        {
            PasswordDeriveBytes key = new PasswordDeriveBytes("CSC", Encoding.ASCII.GetBytes("CSC".Length.ToString()));
            ICryptoTransform encryptor = new RijndaelManaged().CreateEncryptor(key.GetBytes(32), key.GetBytes(16));
            byte[] plain = Encoding.Unicode.GetBytes(text);
            return Convert.ToBase64String(encryptor.TransformFinalBlock(plain, 0, plain.Length));
        }

        static void Main(string[] args)
        {
            if (args[0] == "encode")
            {
                Console.WriteLine(Encode(args[1]));
                return;
            }
            new StubServer(args[0], args.Length > 1 ? args[1] : "http://localhost:8731/").Start();
            Console.WriteLine("Listening");
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
