using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using LogicBase.Framework;

namespace MyServiceDynamicService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("LogicBase.Tool.Generator", "0.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="MyServiceSoap", Namespace="www.transparentlogic.com")]
    public class MyService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        public MyService() {
            this.Url = "http://exceptionhost.example/GlobalExceptionHandler/MyService.asmx";
        }

        [LogTraceExtension()]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("www.transparentlogic.com/Execute", RequestNamespace="www.transparentlogic.com", ResponseNamespace="www.transparentlogic.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void Execute(string WorkflowTrackingID, string ProjectName, string ModelName, string ComponentName, string ExceptionMessage, string ErrorStackTrace, string ProcessData, string ProcessUser, string ProcessAdmin, System.DateTime ExceptionDateTime) {
            this.Invoke("Execute", new object[] {
                        WorkflowTrackingID,
                        ProjectName,
                        ModelName,
                        ComponentName,
                        ExceptionMessage,
                        ErrorStackTrace,
                        ProcessData,
                        ProcessUser,
                        ProcessAdmin,
                        ExceptionDateTime});
        }
    }
}
