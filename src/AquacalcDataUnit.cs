/*
 * Names the unit data is returned in, storage or display, with localized display names; members
 * serialize by name, so renaming one changes the contract.
 */
using System.Runtime.Serialization;

namespace FendaVia.Em2s.Connectors.Aquacalc;

[DataContract(Namespace = AquacalcDataConnectorConstants.AquacalcXmlNamespace)]
[LocalizableDisplayName(typeof(AquacalcResourcesUI), "AquacalcDataUnit")]
public enum AquacalcDataUnit
{
    [EnumMember]
    [LocalizableEnumMemberDisplayName(typeof(AquacalcResourcesUI), "AquacalcDataUnitStorage")]
    Storage,

    [EnumMember]
    [LocalizableEnumMemberDisplayName(typeof(AquacalcResourcesUI), "AquacalcDataUnitDisplay")]
    Display,
}
