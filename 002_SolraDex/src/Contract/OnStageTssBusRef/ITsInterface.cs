namespace SolraDex.Contract.OnStageTssBusRef {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="OnStageTssBusRef.ITsInterface")]
    public interface ITsInterface {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITsInterface/SendMessage", ReplyAction="http://tempuri.org/ITsInterface/SendMessageResponse")]
        string SendMessage(string headMessage, string bodyMessage, string MAC);
    }
}
