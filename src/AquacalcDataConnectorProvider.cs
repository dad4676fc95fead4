/*
 * Defines the contract for the component an AquacalcDataConnector delegates to. The connector
 * passes each acquisition's context and criteria to GetDataSamples, and the concrete provider
 * returns one sample set per source.
 */
using System.Runtime.Serialization;

namespace FendaVia.Em2s.Connectors.Aquacalc
{
    [DataContract(Namespace = "http://schemas.fendavia.com/em2s/connectors/aquacalc/1.0.0")]
    public abstract class AquacalcDataConnectorProvider
    {
        protected AquacalcDataConnectorProvider()
        {
        }


        public abstract DataConnectorAcquiredDataSamples<double>[] GetDataSamples(
                            IDataConnectorAcquisitionContext context,
                            AquacalcDataSamplesCriteria criteria);
    }
}
