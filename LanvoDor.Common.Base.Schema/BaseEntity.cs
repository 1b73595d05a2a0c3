/*
 * Root entity of the domain model: each instance carries a Guid ID, an active flag, an optional
 * deletion date and a timestamp, and it serializes through both XmlSerializer and
 * DataContractSerializer under one schema namespace. It inherits schemaLocation from SchemaEntity,
 * which reads the runtime type's XmlRoot namespace and returns it twice, separated by a space.
 * XmlInclude lets XmlSerializer write a CatalogEntity where a BaseEntity is declared, marking it
 * with xsi:type.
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
    [System.Xml.Serialization.XmlRootAttribute("BaseEntity", Namespace="http://schemas.lanvodor.example/common/baseentitydomainmodel_003.xsd", IsNullable=false)]
    [DataContract(Namespace="http://schemas.lanvodor.example/common/baseentitydomainmodel_003.xsd")]
    [System.Xml.Serialization.XmlInclude(typeof(CatalogEntity))]
    public class BaseEntity : SchemaEntity, IEntityId<System.Guid>
    {
        
        private System.Guid idField;
        
        private bool activeField;
        
        private System.Nullable<System.DateTime> deleteDateField;
        
        private System.DateTime timestampField;
        
        public BaseEntity()
        {
            // New entities start active, so callers must clear Active themselves.
            this.activeField = true;
            // Timestamp starts at a fixed tick count instead of default(DateTime), and
            // CatalogEntity seeds CreationDate with the same constant.
            this.timestampField = new System.DateTime(599266080000000000);
        }
        
        /// <summary>
        /// Required never rejects a Guid, because a value type is never null, so Guid.Empty passes
        /// validation.
        /// </summary>
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [DataMember]
        public virtual System.Guid ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [DataMember]
        public virtual bool Active {
            get {
                return this.activeField;
            }
            set {
                this.activeField = value;
            }
        }
        
        /// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        [DataMember]
        public virtual System.Nullable<System.DateTime> DeleteDate {
            // With IsNullable=true, XmlSerializer writes a null DeleteDate as an empty element
            // marked xsi:nil instead of leaving it out.
            get {
                return this.deleteDateField;
            }
            set {
                this.deleteDateField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [DataMember]
        public virtual System.DateTime Timestamp {
            get {
                return this.timestampField;
            }
            set {
                this.timestampField = value;
            }
        }
    }
}
