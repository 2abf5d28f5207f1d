namespace GalaxyImport.SEvaluation {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class auth {
        
        private string tUsrField;
        
        private string usrField;
        
        private string pwdField;

        public string tUsr {
            get {
                return this.tUsrField;
            }
            set {
                this.tUsrField = value;
            }
        }
        
        public string usr {
            get {
                return this.usrField;
            }
            set {
                this.usrField = value;
            }
        }
        
        public string pwd {
            get {
                return this.pwdField;
            }
            set {
                this.pwdField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class clsTrabajador {
        
        private string _dniField;
        
        private string _nombreField;
        
        private string _nssField;
        
        private System.DateTime _fechanacimientoField;
        
        private string _direccionField;
        
        private string _localidadField;
        
        private string _provinciaField;
        
        private string _cpField;
        
        private string _telefonoField;
        
        private string _sexoField;
        
        private string _areafuncionalField;
        
        private string _categoriaprofesionalField;
        
        private string _grupocotizacionField;
        
        private string _nivelestudiosField;
        
        private string _ctaCotizField;
        
        private string _codcategoriaField;
        
        private string _emailTrabajadorField;
        
        private string _movilTrabajadorField;
        
        private string _procedenciaTrabajadorField;
        
        private string _fechaInicioContratoField;
        
        private string _fechaFinContratoField;

        public string _dni {
            get {
                return this._dniField;
            }
            set {
                this._dniField = value;
            }
        }
        
        public string _nombre {
            get {
                return this._nombreField;
            }
            set {
                this._nombreField = value;
            }
        }
        
        public string _nss {
            get {
                return this._nssField;
            }
            set {
                this._nssField = value;
            }
        }
        
        public System.DateTime _fechanacimiento {
            get {
                return this._fechanacimientoField;
            }
            set {
                this._fechanacimientoField = value;
            }
        }
        
        public string _direccion {
            get {
                return this._direccionField;
            }
            set {
                this._direccionField = value;
            }
        }
        
        public string _localidad {
            get {
                return this._localidadField;
            }
            set {
                this._localidadField = value;
            }
        }
        
        public string _provincia {
            get {
                return this._provinciaField;
            }
            set {
                this._provinciaField = value;
            }
        }
        
        public string _cp {
            get {
                return this._cpField;
            }
            set {
                this._cpField = value;
            }
        }
        
        public string _telefono {
            get {
                return this._telefonoField;
            }
            set {
                this._telefonoField = value;
            }
        }
        
        public string _sexo {
            get {
                return this._sexoField;
            }
            set {
                this._sexoField = value;
            }
        }
        
        public string _areafuncional {
            get {
                return this._areafuncionalField;
            }
            set {
                this._areafuncionalField = value;
            }
        }
        
        public string _categoriaprofesional {
            get {
                return this._categoriaprofesionalField;
            }
            set {
                this._categoriaprofesionalField = value;
            }
        }
        
        public string _grupocotizacion {
            get {
                return this._grupocotizacionField;
            }
            set {
                this._grupocotizacionField = value;
            }
        }
        
        public string _nivelestudios {
            get {
                return this._nivelestudiosField;
            }
            set {
                this._nivelestudiosField = value;
            }
        }
        
        public string _ctaCotiz {
            get {
                return this._ctaCotizField;
            }
            set {
                this._ctaCotizField = value;
            }
        }
        
        public string _codcategoria {
            get {
                return this._codcategoriaField;
            }
            set {
                this._codcategoriaField = value;
            }
        }
        
        public string _emailTrabajador {
            get {
                return this._emailTrabajadorField;
            }
            set {
                this._emailTrabajadorField = value;
            }
        }
        
        public string _movilTrabajador {
            get {
                return this._movilTrabajadorField;
            }
            set {
                this._movilTrabajadorField = value;
            }
        }
        
        public string _procedenciaTrabajador {
            get {
                return this._procedenciaTrabajadorField;
            }
            set {
                this._procedenciaTrabajadorField = value;
            }
        }
        
        public string _fechaInicioContrato {
            get {
                return this._fechaInicioContratoField;
            }
            set {
                this._fechaInicioContratoField = value;
            }
        }
        
        public string _fechaFinContrato {
            get {
                return this._fechaFinContratoField;
            }
            set {
                this._fechaFinContratoField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class clsPresupuestoResult {
        
        private string _codpresupuestoField;
        
        private System.DateTime _fechaField;
        
        private decimal _preciotrabprevenField;
        
        private decimal _preciotrabvigiField;
        
        private string _resultField;

        public string _codpresupuesto {
            get {
                return this._codpresupuestoField;
            }
            set {
                this._codpresupuestoField = value;
            }
        }
        
        public System.DateTime _fecha {
            get {
                return this._fechaField;
            }
            set {
                this._fechaField = value;
            }
        }
        
        public decimal _preciotrabpreven {
            get {
                return this._preciotrabprevenField;
            }
            set {
                this._preciotrabprevenField = value;
            }
        }
        
        public decimal _preciotrabvigi {
            get {
                return this._preciotrabvigiField;
            }
            set {
                this._preciotrabvigiField = value;
            }
        }
        
        public string _result {
            get {
                return this._resultField;
            }
            set {
                this._resultField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class clsEmpresa {
        
        private string _cifField;
        
        private string _nombreField;
        
        private string _actividadField;
        
        private string _mutuaField;
        
        private string _nccField;
        
        private string _representanteField;
        
        private string _dniField;
        
        private string _personacontactoField;
        
        private string _telefonoField;
        
        private string _telefono2Field;
        
        private string _faxField;
        
        private string _direccionsocialField;
        
        private string _cpsocialField;
        
        private string _localidadsocialField;
        
        private string _provinciasocialField;
        
        private string _emailField;
        
        private string _nssField;

        public string _cif {
            get {
                return this._cifField;
            }
            set {
                this._cifField = value;
            }
        }
        
        public string _nombre {
            get {
                return this._nombreField;
            }
            set {
                this._nombreField = value;
            }
        }
        
        public string _actividad {
            get {
                return this._actividadField;
            }
            set {
                this._actividadField = value;
            }
        }
        
        public string _mutua {
            get {
                return this._mutuaField;
            }
            set {
                this._mutuaField = value;
            }
        }
        
        public string _ncc {
            get {
                return this._nccField;
            }
            set {
                this._nccField = value;
            }
        }
        
        public string _representante {
            get {
                return this._representanteField;
            }
            set {
                this._representanteField = value;
            }
        }
        
        public string _dni {
            get {
                return this._dniField;
            }
            set {
                this._dniField = value;
            }
        }
        
        public string _personacontacto {
            get {
                return this._personacontactoField;
            }
            set {
                this._personacontactoField = value;
            }
        }
        
        public string _telefono {
            get {
                return this._telefonoField;
            }
            set {
                this._telefonoField = value;
            }
        }
        
        public string _telefono2 {
            get {
                return this._telefono2Field;
            }
            set {
                this._telefono2Field = value;
            }
        }
        
        public string _fax {
            get {
                return this._faxField;
            }
            set {
                this._faxField = value;
            }
        }
        
        public string _direccionsocial {
            get {
                return this._direccionsocialField;
            }
            set {
                this._direccionsocialField = value;
            }
        }
        
        public string _cpsocial {
            get {
                return this._cpsocialField;
            }
            set {
                this._cpsocialField = value;
            }
        }
        
        public string _localidadsocial {
            get {
                return this._localidadsocialField;
            }
            set {
                this._localidadsocialField = value;
            }
        }
        
        public string _provinciasocial {
            get {
                return this._provinciasocialField;
            }
            set {
                this._provinciasocialField = value;
            }
        }
        
        public string _email {
            get {
                return this._emailField;
            }
            set {
                this._emailField = value;
            }
        }
        
        public string _nss {
            get {
                return this._nssField;
            }
            set {
                this._nssField = value;
            }
        }
    }
}
