using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using UnityEngine;

namespace ServerNamespace
{
    /// <summary>
    /// Single shared connection to the game server. The constructor is private, so instances are
    /// never created from outside; the URL stays unset until Environment is assigned.
    /// </summary>
    public sealed class Server
    {
        // Our development server.
        private const string urlDevServer = "http://203.0.113.10/SnoopysSugarDrop/";

        // Our production server.
        private const string urlProdServer = "http://www.gameserver.example/SnoopysSugarDrop/";

        // The MD5 salt.
        private const string MD5_Salt = "<MD5_SALT>";

        // Store a reference to the environment mode.
        private bool isProduction;

        // The server's URL.
        private string url;

        // Instances are only created internally.
        private Server()
        {
        }

        // Store a single instance of this Singleton.
        private static readonly Server connection = new Server();

        // The single instance of this Singleton.
        public static Server Connection
        {
            get { return connection; }
        }

        #region Enumerations

        // The type of action that will be performed with save game data.
        public enum DataSegments
        {
            // Header data.
            HeaderData = 1,

            // Public data.
            PublicData = 2,

            // Private data.
            PrivateData = 3
        }

        // The environment mode.
        public enum ServersEnvironment
        {
            // Our testing environment.
            Development = 0,
            
            // Our production environment.
            Production = 1
        }

        // The connection status.
        public enum ConnectionStatus
        {
            // Failed.
            Fail = 0,

            // Successfull.
            Success = 1,

            // There's a problem with Internet connection.
            DidNotConnect = 2,

            // The data has been corrupted.
            CurruptedData = 3
        }

        // The transaction status.
        public enum TransactionStatus
        {
            // Rejected for whatever reason.
            Rejected = 0,

            // Successfull.
            Success = 1,

            // Could not process due to missing information.
            MissingParameters = 2
        }

        #endregion

        #region Functionality

        // Sets the server's environment.
        public ServersEnvironment Environment
        {
            // Read from isProduction.
            get { return (isProduction ? ServersEnvironment.Production : ServersEnvironment.Development); }

            // Assigning it switches isProduction and url together, so the two always agree. Any value
            // other than Production selects the development server.
            set
            {
                // Set the environment.
                isProduction = (value == ServersEnvironment.Production);

                // Update the server's URL; the setting GAME_SERVER_PROD_URL or GAME_SERVER_DEV_URL
                // replaces it when set.
                url = System.Environment.GetEnvironmentVariable(isProduction ? "GAME_SERVER_PROD_URL" : "GAME_SERVER_DEV_URL");
                if (string.IsNullOrEmpty(url))
                {
                    url = (isProduction ? urlProdServer : urlDevServer);
                }
            }
        }

        // Checks this client's CRC32 and MD5 against the server's; the result names both values.
        public IEnumerator TestCRC32andMD5(Action<string> success, Action<ConnectionStatus, TransactionStatus, string> connectionInfo)
        {
            string test = "The quick brown fox jumps over the lazy dog";
            WWW www = Post("TestCRC32andMD5", "test", test, "crc32", Hash.CRC32(test).ToString(), "md5", Hash.MD5(test));
            yield return www;

            Dictionary<string, string> reply = Read("TestCRC32andMD5", www, connectionInfo);
            if (reply != null)
            {
                success("CRC32 " + reply["crc32"] + ", MD5 " + reply["md5"]);
            }
        }

        // Saves the player's header, public and private data.
        public IEnumerator SaveGameData(string playerID, int level, string headerData, string publicData, string privateData, Action<bool> success, Action<ConnectionStatus, TransactionStatus, string> connectionInfo)
        {
            WWW www = Post("SaveGameData", "playerid", playerID, "level", level.ToString(), "header", headerData, "public", publicData, "private", privateData);
            yield return www;

            if (Read("SaveGameData", www, connectionInfo) != null)
            {
                success(true);
            }
        }

        // Gets one segment of the player's saved data, with the time it was saved (Unix seconds).
        public IEnumerator GetGameData(string playerID, DataSegments segment, Action<string, uint> success, Action<ConnectionStatus, TransactionStatus, string> connectionInfo)
        {
            WWW www = Post("GetGameData", "playerid", playerID, "segment", ((int)segment).ToString());
            yield return www;

            Dictionary<string, string> reply = Read("GetGameData", www, connectionInfo);
            if (reply != null)
            {
                success(reply["data"], uint.Parse(reply["saved"]));
            }
        }

        // Gets the public data of the friends who have saved, by friend ID.
        public IEnumerator GetFriends(string playerID, string[] friendIDs, Action<Dictionary<string, string>> success, Action<ConnectionStatus, TransactionStatus, string> connectionInfo)
        {
            WWW www = Post("GetFriends", "playerid", playerID, "friends", JoinIDs(friendIDs));
            yield return www;

            Dictionary<string, string> reply = Read("GetFriends", www, connectionInfo);
            if (reply != null)
            {
                success(reply);
            }
        }

        // Asks the friends for help; the success gets the number of friends asked.
        public IEnumerator SendHelpRequest(string playerID, string[] friendIDs, Action<ushort> success, Action<ConnectionStatus, TransactionStatus, string> connectionInfo)
        {
            WWW www = Post("SendHelpRequest", "playerid", playerID, "friends", JoinIDs(friendIDs));
            yield return www;

            Dictionary<string, string> reply = Read("SendHelpRequest", www, connectionInfo);
            if (reply != null)
            {
                success(ushort.Parse(reply["count"]));
            }
        }

        // Gets the help requests sent to the player: the ID of who asked, and when.
        public IEnumerator GetHelpRequests(string playerID, Action<Dictionary<string, string>> success, Action<ConnectionStatus, TransactionStatus, string> connectionInfo)
        {
            WWW www = Post("GetHelpRequests", "playerid", playerID);
            yield return www;

            Dictionary<string, string> reply = Read("GetHelpRequests", www, connectionInfo);
            if (reply != null)
            {
                success(reply);
            }
        }

        // Sends help to those whose requests are given; the success gets the number helped.
        public IEnumerator SendHelp(string playerID, Dictionary<string, string> helpRequests, Action<ushort> success, Action<ConnectionStatus, TransactionStatus, string> connectionInfo)
        {
            WWW www = Post("SendHelp", "playerid", playerID, "friends", JoinIDs(helpRequests == null ? null : helpRequests.Keys));
            yield return www;

            Dictionary<string, string> reply = Read("SendHelp", www, connectionInfo);
            if (reply != null)
            {
                success(ushort.Parse(reply["count"]));
            }
        }

        // Gets the help sent to the player: the ID of who helped, and when.
        public IEnumerator GetHelp(string playerID, Action<Dictionary<string, string>> success, Action<ConnectionStatus, TransactionStatus, string> connectionInfo)
        {
            WWW www = Post("GetHelp", "playerid", playerID);
            yield return www;

            Dictionary<string, string> reply = Read("GetHelp", www, connectionInfo);
            if (reply != null)
            {
                success(reply);
            }
        }

        // Deletes the help sent to the player.
        public IEnumerator DeleteHelp(string playerID, Action<bool> success, Action<ConnectionStatus, TransactionStatus, string> connectionInfo)
        {
            WWW www = Post("DeleteHelp", "playerid", playerID);
            yield return www;

            if (Read("DeleteHelp", www, connectionInfo) != null)
            {
                success(true);
            }
        }

        // Redeems a refund code: the success gets its player, the code, whether it can be used again,
        // the resource type and the value.
        public IEnumerator RequestRefund(string refundCode, Action<string, string, bool, byte, string> success, Action<ConnectionStatus, TransactionStatus, string> connectionInfo)
        {
            WWW www = Post("RequestRefund", "code", refundCode);
            yield return www;

            Dictionary<string, string> reply = Read("RequestRefund", www, connectionInfo);
            if (reply != null)
            {
                success(reply["player"], reply["code"], (reply["infinite"] == "1"), byte.Parse(reply["type"]), reply["value"]);
            }
        }

        // Gets the region's DLC version and, unless versionOnly, its files by name.
        public IEnumerator GetDLC(string region, bool versionOnly, Action<string, Dictionary<string, byte[]>> success, Action<ConnectionStatus, TransactionStatus, string> connectionInfo)
        {
            WWW www = Post("GetDLC", "region", region, "versiononly", (versionOnly ? "1" : "0"));
            yield return www;

            Dictionary<string, string> reply = Read("GetDLC", www, connectionInfo);
            if (reply != null)
            {
                Dictionary<string, byte[]> files = new Dictionary<string, byte[]>();
                foreach (KeyValuePair<string, string> item in reply)
                {
                    if (item.Key != "version")
                    {
                        files[item.Key] = Convert.FromBase64String(item.Value);
                    }
                }
                success(reply["version"], files);
            }
        }

        // Joins friend IDs with commas, without the quotes they may carry.
        private static string JoinIDs(IEnumerable<string> ids)
        {
            StringBuilder joined = new StringBuilder();
            if (ids != null)
            {
                foreach (string id in ids)
                {
                    joined.Append(joined.Length > 0 ? "," : "").Append(id.Trim('"'));
                }
            }
            return joined.ToString();
        }

        // Posts the fields (name, value, name, value...) to the action's page, signed with the MD5 of
        // their values and the salt.
        private WWW Post(string action, params string[] fields)
        {
            WWWForm form = new WWWForm();
            StringBuilder signed = new StringBuilder();
            for (int i = 0; i < fields.Length; i += 2)
            {
                form.AddField(fields[i], fields[i + 1]);
                signed.Append(fields[i + 1]);
            }
            form.AddField("hash", Hash.MD5(signed.ToString() + MD5_Salt));
            return new WWW(url + action, form);
        }

        // Reads a reply (<reply status="" crc=""><item key="">value</item>...</reply>, the CRC32 taken
        // over every key and value) and reports it; returns the items only when the connection and
        // the transaction both succeeded.
        private Dictionary<string, string> Read(string action, WWW www, Action<ConnectionStatus, TransactionStatus, string> connectionInfo)
        {
            ConnectionStatus connectionStatus = ConnectionStatus.DidNotConnect;
            TransactionStatus transactionStatus = TransactionStatus.Rejected;
            string info = "";
            Dictionary<string, string> items = new Dictionary<string, string>();

            if (!string.IsNullOrEmpty(www.error))
            {
                info = www.error;
            }
            else
            {
                try
                {
                    XmlDocument reply = new XmlDocument();
                    reply.PreserveWhitespace = true;
                    reply.LoadXml(www.text);

                    StringBuilder data = new StringBuilder();
                    foreach (XmlElement item in reply.DocumentElement.GetElementsByTagName("item"))
                    {
                        items[item.GetAttribute("key")] = item.InnerText;
                        data.Append(item.GetAttribute("key")).Append(item.InnerText);
                    }
                    transactionStatus = (TransactionStatus)int.Parse(reply.DocumentElement.GetAttribute("status"));
                    connectionStatus = (Hash.CRC32(data.ToString()).ToString() == reply.DocumentElement.GetAttribute("crc") ? ConnectionStatus.Success : ConnectionStatus.CurruptedData);
                }
                catch (Exception e)
                {
                    connectionStatus = ConnectionStatus.Fail;
                    info = e.Message;
                }
            }

            if (connectionStatus != ConnectionStatus.Success || transactionStatus != TransactionStatus.Success)
            {
                Debug.LogWarning(action + ": " + connectionStatus + ", " + transactionStatus + (info != "" ? " (" + info + ")" : ""));
            }
            connectionInfo(connectionStatus, transactionStatus, info);
            return (connectionStatus == ConnectionStatus.Success && transactionStatus == TransactionStatus.Success ? items : null);
        }
        #endregion
    }
}
