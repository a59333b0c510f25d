// Stand-in for the workflow host's assembly (LogicBase.Framework, LogicBase.Core.Data): only what the two parts use.
using System;
using System.Diagnostics;
using System.IO;
using System.Web.Services.Protocols;

namespace LogicBase.Framework {
    [AttributeUsage(AttributeTargets.Class)]
    public class CustomToStringAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.Property)]
    public class IncludeInToStringAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.Method)]
    public class LogTraceExtension : SoapExtensionAttribute {
        public override Type ExtensionType { get { return typeof(LogTraceSoapExtension); } }
        public override int Priority { get; set; }
    }

    // Traces each SOAP message with System.Diagnostics.Trace on its way to or from the wire.
    public class LogTraceSoapExtension : SoapExtension {
        private Stream wire;
        private MemoryStream buffer;

        public override object GetInitializer(Type serviceType) { return null; }
        public override object GetInitializer(LogicalMethodInfo methodInfo, SoapExtensionAttribute attribute) { return null; }
        public override void Initialize(object initializer) { }

        public override Stream ChainStream(Stream stream) {
            wire = stream;
            return buffer = new MemoryStream();
        }

        public override void ProcessMessage(SoapMessage message) {
            if (message.Stage == SoapMessageStage.AfterSerialize) {
                Write("SOAP request");
                buffer.CopyTo(wire);
            } else if (message.Stage == SoapMessageStage.BeforeDeserialize) {
                wire.CopyTo(buffer);
                Write("SOAP response");
            }
        }

        private void Write(string category) {
            buffer.Position = 0;
            Trace.WriteLine(new StreamReader(buffer).ReadToEnd(), category);
            buffer.Position = 0;
        }
    }
}

namespace LogicBase.Core.Data {
    public interface IDataHandler {
        Type DataType { get; }
        object CreateNew(bool array);
    }

    public interface IMultipleValueDataHandler : IDataHandler { }

    public abstract class AbstractDataHandler : IDataHandler {
        public abstract Type DataType { get; }
        public abstract object CreateNew(bool array);
        protected abstract bool CanConvertFrom(Type t);

        // The host's way to ask whether a value of type t can become this data type.
        public bool CanConvert(Type t) {
            return t == DataType || CanConvertFrom(t);
        }
    }
}
