/*
 * Holds a first name, last name and email as a serializable record. ToString builds its text by
 * reflection: when the runtime type carries CustomToStringAttribute, it lists every public
 * property marked IncludeInToStringAttribute, one per line, under a type header.
 */
#pragma warning disable 1591

namespace Generated.DEMO_ArrayBuilderLibrary {
    
    
    [global::System.Serializable()]
    [LogicBase.Framework.CustomToStringAttribute()]
    public class ArrayBuilderType {
        
        private string _fName;
        
        private string _lName;
        
        private string _email;
        
        /// <summary>
        /// Returns a string representation of the object.
        /// </summary>
        /// <returns>A string representation of the object.</returns>
        /// <remarks>
        /// Returns a string representation of the object based on the contents of custom attribute: LogicBase.Framework.CustomToStringAttribute.
        /// </remarks>
        public override string ToString() {
            System.Type t = this.GetType();
            // GetType returns the runtime type, so a subclass is checked too, and passing true
            // also asks for attributes inherited from base classes.
            object[] attributes = t.GetCustomAttributes(typeof(LogicBase.Framework.CustomToStringAttribute), true);
            if (attributes.Length > 0) {
                string str = ("Type: " 
                            + t.Name);
                // GetProperties returns public properties in no guaranteed order, so the order of
                // the output lines is not fixed.
                System.Reflection.PropertyInfo[] properties = t.GetProperties();
                for (int i = 0 ; i < properties.Length ; i++) {
                    System.Reflection.PropertyInfo p = properties[i];
                    if ((p.GetCustomAttributes(typeof(LogicBase.Framework.IncludeInToStringAttribute), true).Length > 0)) {
                        // Each line reads Name: value. For example, FName set to Ann yields FName:
                        // Ann, while a null property leaves nothing after the colon because
                        // concatenation treats null as empty.
                        str = (str + (System.Environment.NewLine + (p.Name + (": " + p.GetValue(this, null)))));
                    }
                }
                return str;
            }
            else {
                // Without the attribute, it falls back to the default object text.
                return base.ToString();
            }
        }
        
        [LogicBase.Framework.IncludeInToStringAttribute()]
        public string FName {
            get {
                return this._fName;
            }
            set {
                this._fName = value;
            }
        }
        
        [LogicBase.Framework.IncludeInToStringAttribute()]
        public string LName {
            get {
                return this._lName;
            }
            set {
                this._lName = value;
            }
        }
        
        [LogicBase.Framework.IncludeInToStringAttribute()]
        public string Email {
            get {
                return this._email;
            }
            set {
                this._email = value;
            }
        }
    }
}

#pragma warning restore 1591
