/*
 * Abstract base for entities tied to a user and a company. It adds two Guid properties to
 * BaseEntity and so satisfies ICompanyData. It is declared under a different XML and data contract
 * namespace than BaseEntity.
 */
namespace LanvoDor.Common.Base.Schema {
    using System;
    using System.Xml.Serialization;
    using System.Runtime.Serialization;
    using System.ComponentModel.DataAnnotations;

    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(Namespace="http://schemas.lanvodor.example/common/baseentityappdomainmodel_002.xsd")]
    [XmlRoot("DataEntityBase", Namespace="http://schemas.lanvodor.example/common/baseentityappdomainmodel_002.xsd", IsNullable=false)]
    [DataContract(Namespace="http://schemas.lanvodor.example/common/baseentityappdomainmodel_002.xsd")]
    public abstract class DataEntityBase : BaseEntity, ICompanyData {
        /// <summary>
        /// The lowercase property names are the serialized element and member names, so renaming
        /// them changes the wire format. Required cannot reject Guid.Empty for either property.
        /// </summary>
        private Guid userField;
        
        private Guid companyField;

        /// <remarks/>
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [DataMember]
        public virtual Guid user {
            get {
                return this.userField;
            }
            set {
                this.userField = value;
            }
        }

        /// <remarks/>
        [System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [DataMember]
        public virtual Guid company {
            get {
                return this.companyField;
            }
            set {
                this.companyField = value;
            }
        }
    }
}
