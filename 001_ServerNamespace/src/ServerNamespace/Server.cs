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

        // Store a single instance of this Singleton. Initially set this to null.
        private static readonly Server connection = null;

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
            // Write-only setter. Assigning it switches isProduction and url together, so the two
            // always agree. Any value other than Production selects the development server.
            set
            {
                // Set the environment.
                isProduction = (value == ServersEnvironment.Production);

                // Update the server's URL.
                url = (isProduction ? urlProdServer : urlDevServer);
            }
        }
        #endregion
    }
}
