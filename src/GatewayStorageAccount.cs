/*
 * Holds one account's user name, security key and account id, plus a base service URL that
 * defaults to a fixed address unless the four-argument constructor supplies one. Endpoint URIs are
 * built on each read by appending a fixed service path to that base URL. CreateTicketBusClient
 * hands this object to the new client. Two accounts are equal only when id, user name and key all
 * match, while the hash uses the id alone.
 */
using System;

namespace Calviro.TicketBus.TicketBusClient
{
    public class GatewayStorageAccount
    {
        private Guid accountId;
        private string userName;
        private string securityKey;
        /// <summary>
        /// Both path constants begin with "/", so a base URL ending in "/" yields a double slash
        /// once a path is appended.
        /// </summary>
        private string ticketBusUrl = "https://ticketbus.example";
        private const string CONSTELLATION_MANAGER_WS_PATH = "/ConstellationManager.svc?wsdl";
        private const string EVENT_MANAGER_WS_PATH = "/EventManager.svc?wsdl";

        public GatewayStorageAccount(string userName, string securityKey, Guid accountId)
        {
            AccountId = accountId;
            UserName = userName;
            SecurityKey = securityKey;
        }

        public GatewayStorageAccount(string userName, string securityKey, Guid accountId, string ticketBusUrl)
        {
            AccountId = accountId;
            UserName = userName;
            SecurityKey = securityKey;
            // Stored as given and not checked here; a malformed value only fails later, when one
            // of the URI properties is read.
            this.ticketBusUrl = ticketBusUrl;
        }

        public Guid AccountId
        {
            get
            {
                return accountId;
            }
            private set
            {
                accountId = value;
            }
        }

        public string UserName
        {
            get
            {
                return userName;
            }
            private set
            {
                userName = value;
            }
        }

        public string SecurityKey
        {
            get
            {
                return securityKey;
            }
            private set
            {
                securityKey = value;
            }
        }

        public TicketBusClient CreateTicketBusClient()
        {
            return new TicketBusClient(this);
        }

        internal Uri ConstellationManagerAddressUri
        {
            get
            {
                // Each read builds a new Uri, so a bad base URL throws UriFormatException here
                // rather than at construction.
                return new Uri(ticketBusUrl + CONSTELLATION_MANAGER_WS_PATH);
            }
        }

        internal Uri EventManagerAddressUri
        {
            get
            {
                return new Uri(ticketBusUrl + EVENT_MANAGER_WS_PATH);
            }
        }

        public override int GetHashCode()
        {
            // Hashing the id alone agrees with Equals, since equal accounts always share an id;
            // accounts that differ only in user name or key get the same hash but still compare
            // unequal.
            return AccountId.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;

            // The is test also admits subclasses, so the cast below cannot fail.
            if (!(obj is GatewayStorageAccount))
                return false;

            var objAccount = (GatewayStorageAccount)obj;

            if (!objAccount.AccountId.Equals(AccountId))
                return false;

            // string.Equals compares ordinally and case-sensitively, and two null values count as
            // equal.
            if (!string.Equals(objAccount.UserName, UserName))
                return false;

            if (!string.Equals(objAccount.SecurityKey, SecurityKey))
                return false;

            return true;
        }
    }
}
