using WPA30Messaging;

namespace EvdeNor
{
    // The callbacks a view controller registers for a GUI element: ViewController.HandleCallback invokes
    // each with the registered control and the answering message (DynamicInvoke(control, message)), so each
    // takes the control and the message interface of the subject it is registered for.
    public delegate void BaseCallbackDelegate(object control, IBaseMessage m);
    public delegate void ScenarioCallbackDelegate(object control, IScenarioVariableMessage m);
    public delegate void OnExternalObjectChangeCallbackDelegate(object control, OnExternalObjectChangeMessage m);
    public delegate void AssetsCallbackDelegate(object control, IAssetsMessage m);
    public delegate void AssetAttributeCallbackDelegate(object control, IAssetAttributeMessage m);
    public delegate void BundledMessageCallbackDelegate(object control, IBundledMessage m);
    public delegate void MinMaxConstraintsCallbackDelegate(object control, IMinMaxConstraintsMessage m);
    public delegate void PortfoliosCallbackDelegate(object control, IPortfoliosMessage m);
    public delegate void PortfolioAttributeCallbackDelegate(object control, IPortfolioAttributeMessage m);
    public delegate void ReturnEstimateCallbackDelegate(object control, IReturnEstimateMessage m);
    public delegate void RiskEstimateCallbackDelegate(object control, IRiskEstimateMessage m);
    public delegate void TimeSeriesCallbackDelegate(object control, ITimeSeriesMessage m);
}
