// Stand-in for the FTPClient library (no package is served here): only the members Form1 calls,
// handing the work to the NuGet package FluentFTP.
using System;
using System.Collections;
using System.Globalization;
using FluentFTP;
using FluentFTP.Exceptions;
using FluentFTP.Helpers;

namespace FTPClient
{
    public enum FTPMode { Active, Passive }

    public enum FTPFileTransferType { ASCII, Binary }

    public class FTPConnection
    {
        private FtpClient client;
        private int konst = 15000;

        public void Open(string host, int port, string user, string password, FTPMode mode)
        {
            client = new FtpClient(host, user, password, port);
            client.Config.DataConnectionType = mode == FTPMode.Passive ? FtpDataConnectionType.PASV : FtpDataConnectionType.PORT;
            try
            {
                client.Connect();
            }
            catch (Exception ex)
            {
                if (ex is FtpAuthenticationException) throw;
                throw new Exception("Couldn't connect to remote server", ex);
            }
        }

        /// <summary>Changes to the folder named, or with ".." to the parent folder.</summary>
        public void SetCurrentDirectory(string directory)
        {
            client.SetWorkingDirectory(directory == ".." ? client.GetWorkingDirectory().GetFtpDirectoryName() : directory);
        }

        /// <summary>The wait in ms for listing data to arrive.</summary>
        public void SetKonst(int ms)
        {
            konst = ms;
        }

        private FtpListItem[] Listing(FtpListOption options)
        {
            client.Config.DataConnectionReadTimeout = konst;
            return client.GetListing(client.GetWorkingDirectory(), options);
        }

        /// <summary>Names of the folders in the current folder (its one caller enters each as a folder).</summary>
        public ArrayList Dir()
        {
            ArrayList names = new ArrayList();
            foreach (FtpListItem item in Listing(FtpListOption.Auto))
                if (item.Type == FtpObjectType.Directory) names.Add(item.Name);
            return names;
        }

        /// <summary>Entries of the current folder as [date MM-dd-yy, time hh:mmAM/PM, "&lt;DIR&gt;" or size, name].</summary>
        public ArrayList XDir()
        {
            ArrayList entries = new ArrayList();
            foreach (FtpListItem item in Listing(FtpListOption.Modify))
            {
                entries.Add(new ArrayList {
                    item.Modified.ToString("MM-dd-yy", CultureInfo.InvariantCulture),
                    item.Modified.ToString("hh:mmtt", CultureInfo.InvariantCulture),
                    item.Type == FtpObjectType.Directory ? "<DIR>" : item.Size.ToString(CultureInfo.InvariantCulture),
                    item.Name });
            }
            return entries;
        }

        public void GetFile(string remoteFile, string localFile, FTPFileTransferType type)
        {
            client.Config.DownloadDataType = type == FTPFileTransferType.ASCII ? FtpDataType.ASCII : FtpDataType.Binary;
            client.DownloadFile(localFile, remoteFile);
        }

        /// <summary>Ends the session (QUIT) and closes the control connection.</summary>
        public void Close()
        {
            if (client != null) client.Dispose();
        }
    }
}
