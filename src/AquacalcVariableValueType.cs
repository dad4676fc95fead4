/*
 * Names which of a data point's two values, raw or confident, is meant; each returned point
 * carries both. Members serialize by name, so renaming one changes the contract.
 */
using System.Runtime.Serialization;

namespace FendaVia.Em2s.Connectors.Aquacalc;

[DataContract(Namespace = AquacalcDataConnectorConstants.AquacalcXmlNamespace)]
[LocalizableDisplayName(typeof(AquacalcResourcesUI), "AquacalcVariableValueType")]
public enum AquacalcVariableValueType
{
    [EnumMember]
    [LocalizableEnumMemberDisplayName(typeof(AquacalcResourcesUI), "AquacalcVariableValueTypeRaw")]
    Raw,

    [EnumMember]
    [LocalizableEnumMemberDisplayName(typeof(AquacalcResourcesUI), "AquacalcVariableValueTypeConfident")]
    Confident,
}
