/*
 * Catalog entry built on BaseEntity that adds a name, a description, a status and a creation date.
 * The status appears twice, as a numeric StatusID and as a Status object. The base constructor
 * runs first, so a new entry is active and has the fixed timestamp before CreationDate is set to
 * that same constant. Both serializers see every property through DataMember and XML attributes,
 * under the same namespace as BaseEntity.
 */
namespace LanvoDor.Common.Base.Schema {
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;
    using System.ComponentModel.DataAnnotations;
    using System.Runtime.Serialization;

    
    /// <remarks/>
    [Serializable()]
    [DesignerCategory("code")]
    [XmlType(Namespace="http://schemas.lanvodor.example/common/baseentitydomainmodel_003.xsd")]
    [XmlRoot("CatalogEntity", Namespace="http://schemas.lanvodor.example/common/baseentitydomainmodel_003.xsd", IsNullable=false)]
    [System.Runtime.Serialization.DataContractAttribute(Name="CatalogEntity", Namespace="http://schemas.lanvodor.example/common/baseentitydomainmodel_003.xsd")]
    public class CatalogEntity : BaseEntity {
        private string nameField;
        
        private string descriptionField;
        
        /// <summary>
        /// Backing fields only hold values, and no setter checks or changes what it stores.
        /// </summary>
        private int statusIDField;
        
        private Status statusField;

        private System.DateTime creationDateField;
        
        public CatalogEntity()
        {
            this.creationDateField = new System.DateTime(599266080000000000);
        }

        /// <summary>
        /// MaxLength is checked only when the object is validated, so the setter stores strings of
        /// any length. Required also rejects empty strings unless AllowEmptyStrings is set.
        /// </summary>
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
        
        /// <remarks/>
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [DataMember]
        public virtual int StatusID {
            // StatusID and Status are separate fields, and setting one never updates the other, so
            // callers must keep them consistent.
            get {
                return this.statusIDField;
            }
            set {
                this.statusIDField = value;
            }
        }
 
        /// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        [DataMember]
        public virtual Status Status {
            // Null is allowed here, and XmlSerializer writes it as an xsi:nil element.
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [DataMember]
        public virtual System.DateTime CreationDate {
            get {
                return this.creationDateField;
            }
            set {
                this.creationDateField = value;
            }
        }
    }
}
