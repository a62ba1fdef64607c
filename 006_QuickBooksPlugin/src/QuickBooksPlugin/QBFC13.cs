/*
 * Defines bit flags whose values match the Win32 SetErrorMode constants, plus three searchable
 * transaction kinds.
 */
using System;

namespace QuickBooksPlugin
{
    [Flags]
    public enum ErrorModes
    {
        Default = 0x0,
        FailCriticalErrors = 0x1,
        NoGpFaultErrorBox = 0x2,
        NoAlignmentFaultExcept = 0x4,
        NoOpenFileErrorBox = 0x8000
    }

    public enum SearchType
    {
        Invoice,
        SalesReceipt,
        SalesRecord
    }
}
