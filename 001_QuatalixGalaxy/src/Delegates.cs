/*
 * Declares void delegate types for callbacks. Most take no arguments and some pass one string.
 * DelegateUpdateScaleData passes pounds and ounces as strings, plus a flag for whether the reading
 * is stable.
 */
namespace Quatalix.Galaxy
{
    public delegate void DelegateAppExit();
    public delegate void DelegateCheckWebStorePostBackStatus();
    public delegate void DelegateEnableProcessButton();
    public delegate void DelegateHideMainForm();
    public delegate void DelegateMainFormFocus();
    public delegate void DelegateSetScaleStableBoolTrue();
    public delegate void DelegateUpdateMainStatusLBL(string s);
    public delegate void DelegateUpdateScaleData(string lb, string oz, bool bStable);
    public delegate void DelegateUpdateScaleOunces(string s);
    public delegate void DelegateUpdateScalePounds(string s);
    public delegate void DelegateUpdateScaleStatusLBL(string s);
}
