/*
 * Defines a time-series source tied to one AquacalcDataConnector that names a single variable by
 * mnemonic or by id. The connector is held in an EntityReference, which is what gets serialized
 * under the name DataConnector. The public DataConnector property and DataConnectorCore expose
 * only that reference's instance. DisplayName joins the connector's name with the mnemonic or the
 * id. Validate requires exactly one of those two, and an id on its own must parse as a Guid.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using FendaVia.Em2s.Configuration;
using FendaVia.Em2s.Metadata;

namespace FendaVia.Em2s.Connectors.Aquacalc
{
    [DataContract(Namespace = "http://schemas.fendavia.com/em2s/connectors/aquacalc/1.0.0")]
    [LocalizableDisplayName(typeof(AquacalcResourcesUI), "AquacalcDataConnectorSource")]
    public class AquacalcDataConnectorSource : TimeSeries.TimeSeriesDataConnectorSource<Double>
    {
        public AquacalcDataConnectorSource()
        {
            // Creates the reference up front, so the DataConnector property can read and write its
            // Instance on a new source before any connector is assigned.
            DataConnectorReference = new EntityReference<AquacalcDataConnector>();
        }

        [Required]
        public new AquacalcDataConnector DataConnector
        {
            get
            {
                // The reference is what gets serialized; this property only exposes its instance.
                return DataConnectorReference.Instance;
            }
            set
            {
                DataConnectorReference.Instance = value;
            }
        }

        [DataMember]
        [ConfigurationPersistable]
        [LocalizableDisplayName(typeof(AquacalcResourcesUI), "VariableMnemonic")]
        public string VariableMnemonic
        {
            get;
            set;
        }

        [DataMember]
        [ConfigurationPersistable]
        [LocalizableDisplayName(typeof(AquacalcResourcesUI), "VariableId")]
        public string VariableId
        {
            get;
            set;
        }

        [DataMember]
        [ConfigurationPersistable]
        [LocalizableDisplayName(typeof(AquacalcResourcesUI), "MaxDailyDataNumber")]
        public int? MaxDailyDataNumber
        {
            get;
            set;
        }

        public override LocalizableString DisplayName
        {
            get
            {
                // Without a connector there is no name to start from, so the result is empty even
                // when a mnemonic or id is set.
                if (DataConnector == null)
                {
                    return LocalizableString.Empty;
                }

                LocalizableString displayName = LocalizableString.FromString(DataConnector.Name);

                const string formatString = "{0} - {1}";

                // The mnemonic wins over the id. For example, connector "North" with mnemonic
                // "LVL" gives "North - LVL". The id branch checks with IsNullOrEmpty instead of
                // IsNullOrWhiteSpace, so an id made only of spaces is still appended.
                if (!String.IsNullOrWhiteSpace(VariableMnemonic))
                {
                    displayName = LocalizableString.FromFormat(System.Globalization.CultureInfo.CurrentCulture, formatString, displayName, VariableMnemonic);
                }
                else if (!String.IsNullOrEmpty(VariableId))
                {
                    displayName = LocalizableString.FromFormat(System.Globalization.CultureInfo.CurrentCulture, formatString, displayName, VariableId);
                }

                return displayName;
            }
        }

        /// <summary>
        /// Base-class code reaches this source's connector through this override.
        /// </summary>
        protected override DataConnector DataConnectorCore
        {
            get { return DataConnector; }
        }

        [DataMember(Name = "DataConnector")]
        [ConfigurationPersistable]
        [DataAnnotations.EntityReferenceRequired]
        [LocalizableDisplayName(typeof(AquacalcResourcesUI), "DataConnector")]
        private EntityReference<AquacalcDataConnector> DataConnectorReference
        {
            get;
            set;
        }


        public override void Validate(IObjectValidationContext context)
        {
            // Base validation runs first, and any errors added below go into the same context.
            base.Validate(context);


            // Setting both values and setting neither produce the same message. It is attached to
            // VariableId and uses the display names of both properties as format arguments.
            if (String.IsNullOrWhiteSpace(VariableMnemonic)
                && String.IsNullOrWhiteSpace(VariableId))
            {
                context.AddPropertyError(() => VariableId, AquacalcResourcesUI.VariableIdOrMnemonicHaveToBeSpecified,
                              context.ModelMetadata.GetDisplayName<AquacalcDataConnectorSource>(s => s.VariableId),
                              context.ModelMetadata.GetDisplayName<AquacalcDataConnectorSource>(s => s.VariableMnemonic));
            }
            else if (!String.IsNullOrWhiteSpace(VariableMnemonic)
                    && !String.IsNullOrWhiteSpace(VariableId))
            {
                context.AddPropertyError(() => VariableId, AquacalcResourcesUI.VariableIdOrMnemonicHaveToBeSpecified,
                              context.ModelMetadata.GetDisplayName<AquacalcDataConnectorSource>(s => s.VariableId),
                              context.ModelMetadata.GetDisplayName<AquacalcDataConnectorSource>(s => s.VariableMnemonic));
            }
            else if (!String.IsNullOrWhiteSpace(VariableId))
            {
                // Only a lone VariableId is format-checked. It must parse with Guid.TryParse,
                // while a mnemonic is accepted as any non-blank text.
                Guid result;
                if (!Guid.TryParse(VariableId, out result))
                {
                    context.AddPropertyError(() => VariableId, AquacalcResourcesUI.VariableIdShouldBeAGuid,
                              context.ModelMetadata.GetDisplayName<AquacalcDataConnectorSource>(s => s.VariableId));
                }
            }
        }
    }
}
