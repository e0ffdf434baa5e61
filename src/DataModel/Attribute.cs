namespace Calviro.TicketBus.TicketBusClient.DataModel
{
    /// <summary>
    /// Holds informations about the Attribute model shared between the web service and the client
    /// </summary>
    public class Attribute
    {
        /// <summary>
        /// Same Name and Value pair as the ConstellationManager Attribute, but a separate type, so
        /// neither can stand in for the other.
        /// </summary>
        private string _name;
        private string _value;

        /// <summary>
        /// Name of the attribute of the Key-Value pair
        /// </summary>
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// Value of the attribute of the Key-Value pair
        /// </summary>
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
    }
}
