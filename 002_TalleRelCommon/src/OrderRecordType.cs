namespace TalleRel.Common
{
    public enum OrderRecordType
    {
        /// <summary>
        /// OrderLookup is 0, so an unset record type reads as OrderLookup.
        /// </summary>
        OrderLookup,
        BatchPrint,
        Template
    };
}
