/*
 * Lookup value referenced by CatalogEntity, with an integer ID, a name and a description. It
 * derives straight from SchemaEntity, not BaseEntity, so it has no Guid ID, active flag, deletion
 * date or timestamp. Its schemaLocation is built from the namespace in its own XmlRoot, which is
 * the same namespace BaseEntity uses.
 */
namespace LanvoDor.Common.Base.Schema {
    using System;
    using System.Xml.Serialization;
    using System.ComponentModel.DataAnnotations;
    using System.Runtime.Serialization;

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.lanvodor.example/common/baseentitydomainmodel_003.xsd")]
    [System.Xml.Serialization.XmlRootAttribute("Status", Namespace="http://schemas.lanvodor.example/common/baseentitydomainmodel_003.xsd", IsNullable=false)]
    [DataContract(Namespace="http://schemas.lanvodor.example/common/baseentitydomainmodel_003.xsd")]
    public class Status : SchemaEntity {
        
        /// <summary>
        /// An int is never null, so Required accepts every value here, including 0.
        /// </summary>
        private int idField;
        
        /// <summary>
        /// The 100 and 250 length limits on Name and Description match CatalogEntity's and are
        /// enforced only when the object is validated.
        /// </summary>
        private string nameField;
        
        private string descriptionField;
        
        /// <remarks/>
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [DataMember]
        public virtual int ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(100)]
        [DataMember]
        public virtual string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [System.ComponentModel.DataAnnotations.MaxLengthAttribute(250)]
        [DataMember]
        public virtual string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
    }
}
