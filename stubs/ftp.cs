// Stand-in for the outside ftp client class, which no package registry serves: only the members
// that FtpProcessor calls, storing the file through the framework's FtpWebRequest.
using System.IO;
using System.Net;

internal class ftp
{
    private string uri;
    private string user;
    private string password;
    public bool usePassiveMode = true;

    public ftp(string uri, string user, string password)
    {
        this.uri = uri;
        this.user = user;
        this.password = password;
    }

    /// <summary>
    /// Stores a local file as remoteFile in the folder that the uri names, in binary mode.
    /// </summary>
    public void upload(string remoteFile, string localFile)
    {
        FtpWebRequest request = (FtpWebRequest)WebRequest.Create(this.uri.TrimEnd('/') + "/" + remoteFile);
        request.Method = WebRequestMethods.Ftp.UploadFile;
        request.Credentials = new NetworkCredential(this.user, this.password);
        request.UseBinary = true;
        request.UsePassive = this.usePassiveMode;
        using (FileStream source = File.OpenRead(localFile))
        using (Stream target = request.GetRequestStream())
        {
            source.CopyTo(target);
        }
        using (request.GetResponse()) { }
    }
}
