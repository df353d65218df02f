namespace SolraDex.Contract.ProductionTssBusRef {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="ProductionTssBusRef.ITsInterface")]
    public interface ITsInterface {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITsInterface/SendMessage", ReplyAction="http://tempuri.org/ITsInterface/SendMessageResponse")]
        string SendMessage(string headMessage, string bodyMessage, string MAC);
    }
}
