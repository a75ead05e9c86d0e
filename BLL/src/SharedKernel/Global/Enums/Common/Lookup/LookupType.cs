/*
 * Lookup categories; LookupName uses them to tell work areas from units.
 */
namespace SharedKernel.Global.Enums.Common.Lookup
{
    public enum LookupType { WorkArea, Unit }
}
