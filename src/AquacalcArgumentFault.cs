/*
 * Carries an argument name and a message in a data contract named ArgumentFault. The constructor
 * passes both values to ValidationHelper checks before storing them, and afterwards they are only
 * readable.
 */
using System.Runtime.Serialization;

namespace FendaVia.Em2s.Connectors.Aquacalc
{
    [DataContract(
        Name = "ArgumentFault",
        Namespace = "http://schemas.fendavia.com/bdlt/webservices/1.0.0")]
    public class AquacalcArgumentFault
    {
        /// <summary>
        /// The DataMember attributes sit on the private fields, so serialization reads and writes
        /// them directly even though the public properties have no setters.
        /// </summary>
        [DataMember(Name = "ArgumentName")]
        private string argumentName;

        [DataMember(Name = "Message")]
        private string message;

        public AquacalcArgumentFault(
            string argumentName,
            string message)
        {
            ValidationHelper.IsNotNullOrWhiteSpace(argumentName, "argumentName");
            ValidationHelper.IsNotNullOrWhiteSpace(message, "message");

            this.argumentName = argumentName;
            this.message = message;
        }

        public string ArgumentName
        {
            get { return argumentName; }
        }

        public string Message
        {
            get { return message; }
        }
    }
}
