/*
 * Binds ArrayBuilderType to the data framework. CreateNew returns either a zero-length array of
 * that type or a new instance built through its parameterless constructor, and conversion from any
 * other type is refused.
 */
#pragma warning disable 1591

namespace Generated.DEMO_ArrayBuilderLibrary {
    using System;
    using LogicBase.Core.Data;
    
    
    public class ArrayBuilderTypeDataHandler : AbstractDataHandler, IMultipleValueDataHandler, IDataHandler {
        public override Type DataType {
            get {
                return typeof(ArrayBuilderType);
            }
        }
        public override object CreateNew(bool array) {
            if (array) {
                // Yields an empty ArrayBuilderType[] rather than null.
                return Array.CreateInstance(this.DataType, 0);
            }
            else {
                return Activator.CreateInstance(this.DataType);
            }
        }
        protected override bool CanConvertFrom(Type t) {
            return false;
        }
    }
}

#pragma warning restore 1591
