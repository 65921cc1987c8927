namespace sydetro.XondaSMSWebService {
    using System;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://biz.xonda.net", ConfigurationName="XondaSMSWebService.xSMSWebServiceSoap")]
    public interface xSMSWebServiceSoap {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://biz.xonda.net/SendSMS", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string SendSMS(string biz_id, string password, string DNSName, string send_number, string receive_number, string sms_contents, string merge_name, string reserved_Date, string userData1, string userData2, string userData3);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://biz.xonda.net/DeleteSMS", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string DeleteSMS(string biz_id, string password, string DNSName, string unique_num, string userData1, string userData2, string userData3);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://biz.xonda.net/UpdateSMS", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string UpdateSMS(string biz_id, string password, string DNSName, string unique_num, string sms_contents, string reserved_Date, string userData1, string userData2, string userData3);
    }
}
