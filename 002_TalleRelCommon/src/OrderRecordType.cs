/*
 * Kinds of order record, numbered from OrderLookup at 0 in declaration order.
 */
namespace TalleRel.Common
{
    public enum OrderRecordType
    {
        OrderLookup,
        BatchPrint,
        Template,
        ApoFpo,
        Batch,
        BatchProcess,
        GalaxyOrder,
        GalaxyPlugin,
        INTERNATIONAL,
        InternationalContact,
        MilitaryContact,
        NonUS,
        None,
        Normal,
        Order,
        Outbound,
        SingleOrder,
        UseFromMail,
        ePostageChart,
        // the name OrderRecord gives the batch print records
        GalaxyBatchPrint = BatchPrint
    };
}
