namespace LanvoDor.Common.Library.Private.ServicePermission
{
    /// <summary>
    /// Clase que contiene las constantes de validacion de permisos.
    /// </summary>
    public class ConstantsPermissionServiceL1
    {
        /// <summary>
        /// Identificador de clave de acceso a la funcionalidad de crear una Identidad
        /// </summary>
        public const string IDE_PERMISSION_CREATE_IDENTITY = "506BFEA7-2313-40EA-A8E1-C9E3F3526A61";

        /// <summary>
        /// Identificador de clave de acceso a la funcionalidad de actualizar una Identidad
        /// </summary>
        public const string IDE_PERMISSION_UPDATE_IDENTITY = "B7081FE1-87E3-4FCE-A57A-02960DCABEBB";

        /// <summary>
        /// Identificador de clave de acceso a la funcionalidad de eliminar una Identidad
        /// </summary>
        public const string IDE_PERMISSION_DELETE_IDENTITY = "55DCDE69-EA5A-4627-B616-19F1C39948BE";

        /// <summary>
        /// Identificador de clave de acceso a la funcionalidad de obtener una Identidad
        /// </summary>
        public const string IDE_PERMISSION_GET_IDENTITY = "8DD66461-0605-473C-9A98-9A1F113EA6FA";

        /// <summary>
        /// Identificador de clave de acceso a la funcionalidad de habilitar una Identidad
        /// </summary>
        public const string IDE_PERMISSION_ENABLE_IDENTITY = "75AA93BA-F519-4857-A85C-FDCE2E72D916";

        /// <summary>
        /// Identificador de clave de acceso a la funcionalidad de deshabilitar una Identidad
        /// </summary>
        public const string IDE_PERMISSION_DISABLE_IDENTITY = "14203D75-661A-4934-8241-92A1D7BCBE1E";

        /// <summary>
        /// Identificador de clave de acceso a la funcionalidad de crear una relación entre Identidades
        /// </summary>
        public const string IDE_PERMISSION_CREATE_RELATIONSHIP_IDENTITIES = "873566B0-D074-4C8F-AB71-CE5CAD1C2EBB";

        /// <summary>
        /// Identificador de clave de acceso a la funcionalidad de actualizar una relación entre Identidades
        /// </summary>
        public const string IDE_PERMISSION_UPDATE_RELATIONSHIP_IDENTITIES = "F83ECEB9-10F5-4DE0-99D6-9237B1526482";

        /// <summary>
        /// Identificador de clave de acceso a la funcionalidad de eliminar una relación entre Identidades
        /// </summary>
        public const string IDE_PERMISSION_DELETE_RELATIONSHIP_IDENTITIES = "540D6B22-F095-408E-9BCD-4555CAC1EECD";

        /// <summary>
        /// Identificador de clave de acceso a la funcionalidad de habilitar una relación entre Identidades
        /// </summary>
        public const string IDE_PERMISSION_ENABLE_RELATIONSHIP_IDENTITIES = "928F6685-D8C3-4CB4-AD83-1F4D7CACC1C0";

        /// <summary>
        /// Identificador de clave de acceso a la funcionalidad de deshabilitar una relación entre Identidades
        /// </summary>
        public const string IDE_PERMISSION_DISABLE_RELATIONSHIP_IDENTITIES = "7FE0FAFB-B338-4533-A3B9-157541C97BA2";

        /// <summary>
        /// Identificador de clave de acceso a la funcionalidad de obtener una relación entre Identidades
        /// </summary>
        public const string IDE_PERMISSION_GET_RELATIONSHIP_IDENTITIES = "4C69658A-567B-4B19-AC36-3B64027D35A8";

        /// <summary>
        /// Identificador de clave de acceso a la funcionalidad de recuperar credenciales de acceso
        /// </summary>
        public const string IDE_PERMISSION_RECOVER_USER_IP = "9043286A-3D08-4146-8F6E-8C4D33D33957";

        /// <summary>
        /// Identificador de clave de acceso a la funcionalidad de restablecer contraseña
        /// </summary>
        public const string IDE_PERMISSION_RESET_PASSWORD_IP = "8BDD3455-5C25-4CBF-B20F-F9F650CABBCB";

        /// <summary>
        /// Identificador de permiso de acceso para crear una identidad de servicio
        /// </summary>
        public const string IDE_PERMISSION_CREATE_SERVICE_IDENTITY = "18C0D6FC-7C89-4CE1-A131-55C34F1C0049";

        /// <summary>
        /// Identificador de clave de acceso a la funcionalidad de actualizar un password
        /// </summary>
        public const string IDE_PERMISSION_UPDATEPASS = "80B732A5-1E3A-4162-B0BA-632BBD191C47";

        /// <summary>
        /// Identificador de clave de acceso a la funcionalidad de validar un password
        /// </summary>
        public const string IDE_PERMISSION_VALIDATEPASS = "5BFC11DE-3A77-492D-8992-BDA68F6BC82A";

        /// <summary>
        /// Identificador de clave de acceso a la funcionalidad de validar que un password cumpla una politica
        /// </summary>
        public const string IDE_PERMISSION_VALIDATEPOLI = "BBB369E4-31DB-4D61-87FE-22F7EAFD0719";

        /// <summary>
        /// Identificador de clave de acceso a la funcionalidad de generar un password
        /// </summary>
        public const string IDE_PERMISSION_GENERATEPASS = "AE0FAAEA-75B3-4685-BCA0-E4FBABC8F60E";

        /// <summary>
        /// Identificador de clave de acceso a la funcionalidad de obtener respuesta de seguridad
        /// </summary>
        public const string IDE_PERMISSION_GETANSWER = "67376495-9AE9-454E-AD13-1169211A2E9A";

        /// <summary>
        /// Identificador de clave de acceso a la funcionalidad de validar respuesta de seguridad
        /// </summary>
        public const string IDE_PERMISSION_VALIDATEANS = "7C2A86AA-EC09-418D-B213-CD762C8B7C0B";

        /// <summary>
        /// Identificador de clave de acceso a la funcionalidad de actualizar respuesta de seguridad
        /// </summary>
        public const string IDE_PERMISSION_UPDATEANS = "03295741-D02B-41E3-8681-C0A41AB7AB3C";

        /// <summary>
        /// Identificador de clave de acceso a la funcionalidad de crear una verificación
        /// </summary>
        public const string VERIF_PERMISSION_CREATE = "63181d4c-b8bc-49f3-9bbd-36f69120275b";

        /// <summary>
        /// Identificador de clave de acceso a la funcionalidad de obtener verificación
        /// </summary>
        public const string VERIF_PERMISSION_GET = "c5e54390-8882-4a3d-b7e9-3fbb2e35f194";

        /// <summary>
        /// Identificador de clave de acceso a la funcionalidad de eliminar verificación
        /// </summary>
        public const string VERIF_PERMISSION_DELETE = "c706e8d9-76e9-4505-9b14-5afe54314751";
        /// <summary>
        /// Identificador de clave de acceso a la funcionalidad de validar una clave de verificación
        /// </summary>
        public const string VERIF_PERMISSION_VALIDATE = "9cc4219f-f862-426a-8d7e-204d316f7c88";
        /// <summary>
        /// Identificador de clave de acceso a la funcionalidad de validar una clave de verificación de destino
        /// </summary>
        public const string VERIF_PERMISSION_VALIDATE_DESTINY = "da13e4b0-82db-4e58-b09a-44cedbfbf6b4";

        /// <summary>
        /// Identificador de clave de acceso a la funcionalidad de confirmar una verificación
        /// </summary>
        public const string VERIF_PERMISSION_CONFIRM = "556d4c40-5f2f-4b56-ae45-06f346862ff5";
        /// <summary>
        /// Identificador de clave de acceso a la funcionalidad de confirmar una verificación de destino
        /// </summary>
        public const string VERIF_PERMISSION_CONFIRM_DESTINY = "3255d042-593d-4407-b061-d3800aa7f305";
        /// <summary>
        /// Identificador de clave de acceso a la funcionalidad de completar una verificación
        /// </summary>
        public const string VERIF_PERMISSION_COMPLETE = "4b9ba142-aca9-4acd-85d2-36a7a0051cab";
        /// <summary>
        /// Identificador de clave de acceso a la funcionalidad de enviar correos
        /// </summary>
        public const string COMM_PERMISSION_SENDMAIL = "1fb3acd1-2430-463c-abb2-668c55d1aa48";
        /// <summary>
        /// Identificador de clave de acceso a la funcionalidad de enviar SMS
        /// </summary>
        public const string COMM_PERMISSION_SENDSMS = "BE954509-20CB-46C0-957A-EAC66FF2E69D";

        /// <summary>
        /// Identificador de clave de acceso al Servicio para crear Permisos
        /// </summary>
        public const string PER_PERMISSION_CREATE_PERMISSION = "1881144B-CFC2-4971-B1FD-5D75E7597383";
        /// <summary>
        /// Identificador de clave de acceso al Servicio para actualizar Permisos
        /// </summary>
        public const string PER_PERMISSION_UPDATE_PERMISSION = "D8FBFE2F-ABDF-4FCF-AC1D-49D6F342A840";
        /// <summary>
        /// Identificador de clave de acceso al Servicio para eliminar Permisos
        /// </summary>
        public const string PER_PERMISSION_DELETE_PERMISSION = "1B76DD85-6230-4995-A069-83D0E5D7FC5A";
        /// <summary>
        /// Identificador de clave de acceso al Servicio para obtener Permisos
        /// </summary>
        public const string PER_PERMISSION_GET_PERMISSION = "E9876AF1-A39C-4F7B-9686-4D02D29F3E7D";
        /// <summary>
        /// Identificador de clave de acceso al Servicio para crear Roles generales
        /// </summary>
        public const string PER_PERMISSION_CREATE_ROLE = "FEEDE823-3C31-4719-A9EB-B0D51D87421D";
        /// <summary>
        /// Identificador de clave de acceso al Servicio para actualizar Roles generales
        /// </summary>
        public const string PER_PERMISSION_UPDATE_ROLE = "06F75273-A11F-4C5F-B635-D2F11D29D41F";
        /// <summary>
        /// Identificador de clave de acceso al Servicio para eliminar Roles generales
        /// </summary>
        public const string PER_PERMISSION_DELETE_ROLE = "D8B076A5-A4DA-42FE-96E6-E8DAC6B4AD9A";
        /// <summary>
        /// Identificador de clave de acceso al Servicio para obtener Roles generales
        /// </summary>
        public const string PER_PERMISSION_GET_ROLE = "1A354247-FB4B-44C5-A230-3F669CCFBFB0";
        /// <summary>
        /// Identificador de clave de acceso al Servicio para obtener Roles administrativos
        /// </summary>
        public const string PER_PERMISSION_GET_ROLES_ADMIN = "D2AC3842-F76E-406F-820C-24014BF391FE";
        /// <summary>
        /// Identificador de clave de acceso al Servicio para crear Servicios
        /// </summary>
        public const string PER_PERMISSION_CREATE_SERVICE = "C4E9AF89-8C73-4506-B5C0-5703ED1F4CF6";
        /// <summary>
        /// Identificador de clave de acceso al Servicio para actualizar Servicios
        /// </summary>
        public const string PER_PERMISSION_UPDATE_SERVICE = "8A8B700D-C0E1-4AFA-BE44-AB8B6C143F48";
        /// <summary>
        /// Identificador de clave de acceso al Servicio para eliminar Servicios
        /// </summary>
        public const string PER_PERMISSION_DELETE_SERVICE = "32B76ED6-CB96-45B9-A8CD-D84A6A98290F";
        /// <summary>
        /// Identificador de clave de acceso al Servicio para obtener Servicios
        /// </summary>
        public const string PER_PERMISSION_GET_SERVICE = "76E0A5F6-7FC8-4EDF-801F-0E6C129B5FC0";
        /// <summary>
        /// Identificador de clave de acceso al Servicio para crear Categorías
        /// </summary>
        public const string PER_PERMISSION_CREATE_CATEGORY = "FB8AD709-1A69-4727-A8B8-6FA30ED09459";
        /// <summary>
        /// Identificador de clave de acceso al Servicio para actualizar Categorías
        /// </summary>
        public const string PER_PERMISSION_UPDATE_CATEGORY = "7916C776-43F3-469A-AEA5-890CC0030732";
        /// <summary>
        /// Identificador de clave de acceso al Servicio para eliminar Categorías
        /// </summary>
        public const string PER_PERMISSION_DELETE_CATEGORY = "CCF77FDF-0BA3-42ED-9FF9-AB9A14C061A5";
        /// <summary>
        /// Identificador de clave de acceso al Servicio para obtener Categorías
        /// </summary>
        public const string PER_PERMISSION_GET_CATEGORY = "A00E6952-0318-435F-B3F4-057230018349";
        /// <summary>
        /// Identificador de clave de acceso a la funcionalidad de agregar un permiso a un servicio.
        /// </summary>
        public const string PER_PERMISSION_ADD_SERVICEPERMISSION = "23D45442-71C4-4E9A-B915-70813E2A1320";
        /// <summary>
        /// Identificador de clave de acceso a la funcionalidad de actualizar un permiso de un servicio.
        /// </summary>
        public const string PER_PERMISSION_UPDATE_SERVICEPERMISSION = "9B59F738-26AE-4396-8FE3-A94F10C5A8A3";
        /// <summary>
        /// Identificador de clave de acceso a la funcionalidad de remover un permiso de un servicio.
        /// </summary>
        public const string PER_PERMISSION_REMOVE_SERVICEPERMISSION = "1E317845-C35E-43AE-B9E1-A2BD56E96C16";
        /// <summary>
        /// Identificador de clave de acceso a la funcionalidad de hablitiar un permiso de un servicio.
        /// </summary>
        public const string PER_PERMISSION_ENABLE_SERVICEPERMISSION = "4F67D99B-931D-448C-AE66-4319079FBAA0";
        /// <summary>
        /// Identificador de clave de acceso a la funcionalidad de deshabilitar un permiso de un servicio.
        /// </summary>
        public const string PER_PERMISSION_DISABLE_SERVICEPERMISSION = "4BC08BE7-A16F-45B8-8504-3EC78E87AB6A";
        /// <summary>
        /// Identificador de clave de acceso a la funcionalidad de obtener las relaciones de permisos de un servicio.
        /// </summary>
        public const string PER_PERMISSION_GET_SERVICEPERMISSION = "3AF1615A-89A7-46C0-9D6E-7C2952E7AC4F";
        /// <summary>
        /// Identificador de clave de acceso a la funcionalidad de agregar RelationIdentityRole
        /// </summary>
        public const string PER_PERMISSION_ADD_IDENTITYROL = "3904F0F5-E15A-498F-9C81-29A06CA58DE6";
        /// <summary>
        /// Identificador de clave de acceso a la funcionalidad de actualizar RelationIdentityRole
        /// </summary>
        public const string PER_PERMISSION_UPDATE_IDENTITYROL = "38AC486C-E341-4893-8008-6F228C06BD92";
        /// <summary>
        /// Identificador de clave de acceso a la funcionalidad de remover RelationIdentityRole
        /// </summary>
        public const string PER_PERMISSION_REMOVE_IDENTITYROL = "9A8F743F-B16E-48A6-AFB8-97DDBF2A95B9";
        /// <summary>
        /// Identificador de clave de acceso a la funcionalidad de Habilitar RelationIdentityRole
        /// </summary>
        public const string PER_PERMISSION_ENABLE_IDENTITYROL = "F1F4752B-D4FA-4AC7-A338-10F8DC6BAE6A";
        /// <summary>
        /// Identificador de clave de acceso a la funcionalidad de Deshabilitar RelationIdentityRole
        /// </summary>
        public const string PER_PERMISSION_DISABLE_IDENTITYROL = "BC60614B-D71A-462B-84F4-49D53F56D1AD";
        /// <summary>
        /// Identificador de clave de acceso a la funcionalidad de Obtener en específico un registro con base en su Identity y su idRol RelationIdentityRole
        /// </summary>
        public const string PER_PERMISSION_GET_IDENTITYROL = "9F89499E-7CEC-4AD3-BCF6-5D3B84DFDEBE";
        /// <summary>
        /// Identificador de clave de acceso a la funcionalidad de validar si existe un registro con base en su Identity y su idRol RelationIdentityRole
        /// </summary>
        public const string PER_PERMISSION_VALIDATE_IDENTITYROL = "4DAB1839-BAC8-4254-88FC-92C9569F6752";

        /// <summary>
        /// Identificador de clave de acceso a la funcionalidad de agregar RelationIdentityServicePermisos
        /// </summary>
        public const string PER_PERMISSION_ADD_IDENTITYSERVICEPERMISSION = "68F9F114-A435-49EA-8582-DDFF8AF3705F";
        /// <summary>
        /// Identificador de clave de acceso a la funcionalidad de actualizar RelationIdentityServicePermisos
        /// </summary>
        public const string PER_PERMISSION_UPDATE_IDENTITYSERVICEPERMISSION = "08CC14D6-39DD-4064-BBF6-2B8651B3C02A";
        /// <summary>
        /// Identificador de clave de acceso a la funcionalidad de remover RelationIdentityServicePermisos
        /// </summary>
        public const string PER_PERMISSION_REMOVE_IDENTITYSERVICEPERMISSION = "352FABF5-0FE0-4326-A8DB-2FEAAC33CBCC";
        /// <summary>
        /// Identificador de clave de acceso a la funcionalidad de Habilitar RelationIdentityServicePermisos
        /// </summary>
        public const string PER_PERMISSION_ENABLE_IDENTITYSERVICEPERMISSION = "056C7B4F-9E83-45EC-A39B-F504CE4CF273";
        /// <summary>
        /// Identificador de clave de acceso a la funcionalidad de Deshabilitar RelationIdentityServicePermisos
        /// </summary>
        public const string PER_PERMISSION_DISABLE_IDENTITYSERVICEPERMISSION = "E866F002-F744-4E1A-BCD3-13C78AEBC6A7";
        /// <summary>
        /// Identificador de clave de acceso a la funcionalidad de Obtener en específico un registro con base en sus identificadores RelationIdentityServicePermisos
        /// </summary>
        public const string PER_PERMISSION_GET_IDENTITYSERVICEPERMISSION = "AC1EDD51-50EB-4597-81CE-740B0B56138C";
        /// <summary>
        /// Identificador de clave de acceso a la funcionalidad de Eliminar las identidades de todos los tipos asignadas a un servicipermiso obtenido pro parametro el identificador de un servicio o un permiso
        /// </summary>
        public const string PER_PERMISSION_DELETE_ALLIDENTITYRELATIONS = "A1D296E2-B251-44AB-8DA4-F6C442E3BDC9";


        /// <summary>
        /// Identificador de clave de acceso a la funcionalidad de agregar RelationRoleServicePermisos
        /// </summary>
        public const string PER_PERMISSION_ADD_ROLESERVICEPERMISSION = "6ED00986-1B02-4DF8-AE84-59B2E0381DD2";
        /// <summary>
        /// Identificador de clave de acceso a la funcionalidad de actualizar RelationRoleServicePermisos
        /// </summary>
        public const string PER_PERMISSION_UPDATE_ROLESERVICEPERMISSION = "18DDB94E-7A93-4324-9BD4-D58765010150";
        /// <summary>
        /// Identificador de clave de acceso a la funcionalidad de remover RelationRoleServicePermisos
        /// </summary>
        public const string PER_PERMISSION_REMOVE_ROLESERVICEPERMISSION = "59FD5B1E-9F0E-4C52-A353-0715CBAE2B06";
        /// <summary>
        /// Identificador de clave de acceso a la funcionalidad de Habilitar RelationRoleServicePermisos
        /// </summary>
        public const string PER_PERMISSION_ENABLE_ROLESERVICEPERMISSION = "BD56E9F5-3F39-4C02-94BF-C696ECBBE794";
        /// <summary>
        /// Identificador de clave de acceso a la funcionalidad de Deshabilitar RelationRoleServicePermisos
        /// </summary>
        public const string PER_PERMISSION_DISABLE_ROLESERVICEPERMISSION = "B7666364-5427-41E3-AD61-4C5A1246B3C1";
        /// <summary>
        /// Identificador de clave de acceso a la funcionalidad de Obtener en específico un registro de RelationRoleServicePermisos
        /// </summary>
        public const string PER_PERMISSION_GET_ROLESERVICEPERMISSION = "CE418141-31DD-4116-B97E-BDC05C59A686";

        /// <summary>
        /// Identificador de clave de acceso a la funcionalidad de agregar RelationCategoryServicePermissions
        /// </summary>
        public const string PER_PERMISSION_ADD_CATEGORYSERVICEPERMISSION = "4FDC2BC8-E16B-4356-93A9-57F84FA62F4E";
        /// <summary>
        /// Identificador de clave de acceso a la funcionalidad de actualizar RelationCategoryServicePermissions.
        /// </summary>
        public const string PER_PERMISSION_UPDATE_CATEGORYSERVICEPERMISSION = "FAA2B4F8-5997-45F3-BBC9-6568C1026ECA";
        /// <summary>
        /// Identificador de clave de acceso a la funcionalidad de remover RelationCategoryServicesPermissions
        /// </summary>
        public const string PER_PERMISSION_REMOVE_CATEGORYSERVICEPERMISSION = "F358BEFA-00DE-4618-9DA4-ECCA34437BD9";
        /// <summary>
        /// Identificador de clave de acceso a la funcionalidad de hablilitar RelationCategoryServicesPermissions
        /// </summary>
        public const string PER_PERMISSION_ENABLE_CATEGORYSERVICEPERMISSION = "77AF0464-4AF5-4B7B-BF51-9F9386765CBF";
        /// <summary>
        /// Identificador de clave de acceso a la funcionalidad de deshabilitar RelationCategoryServicesPermissions
        /// </summary>
        public const string PER_PERMISSION_DISABLE_CATEGORYSERVICEPERMISSION = "0779EA40-290C-43DE-BE45-4A27C7EE434A";
        /// <summary>
        /// Identificador de clave de acceso a la funcionalidad de obtener las categorías agregadas a un permiso de un servicio.RelationCategoryServicesPermissions
        /// </summary>
        public const string PER_PERMISSION_GET_PERMISSIONS_CATEGORYSERVICEPERMISSION = "265C7304-7A7C-44EE-B690-895FCA7772CD";
        /// <summary>
        /// Identificador de clave de acceso a la funcionalidad de obtener los permisos de un servicio que pertezcan a una categoría.RelationCategoryServicesPermissions
        /// </summary>
        public const string PER_PERMISSION_GET_CATEGORIES_CATEGORYSERVICEPERMISSION = "9B5FBB46-D7CC-4156-BF8C-B4C903D738D2";
        /// <summary>
        /// Identificador de clave de acceso a la funcionalidad de obtener un registro en específico de SategoriaPermiso.RelationCategoryServicesPermissions
        /// </summary>
        public const string PER_PERMISSION_GET_CATEGORYSERVICEPERMISSION = "FA80646F-05EF-4319-82C4-77A78F1D7469";

        /// <summary>
        /// Identificador de clave de acceso a la funcionalidad de agregar árbol de categorías
        /// </summary>
        public const string PER_PERMISSION_ADD_CATEGORYTREE = "BFFF5625-97E1-4B9A-A44C-71660856E705";
        /// <summary>
        /// Identificador de clave de acceso a la funcionalidad de actualizar árbol de categorías.
        /// </summary>
        public const string PER_PERMISSION_UPDATE_CATEGORYTREE = "6ECC7E84-6E72-42B4-883E-98676B3B570D";
        /// <summary>
        /// Identificador de clave de acceso a la funcionalidad de remover árbol de categorías
        /// </summary>
        public const string PER_PERMISSION_REMOVE_CATEGORYTREE = "00FE17B1-675D-4411-8F31-D196E99D3B52";
        /// <summary>
        /// Identificador de clave de acceso a la funcionalidad de habilitar árbol de categorías
        /// </summary>
        public const string PER_PERMISSION_ENABLE_CATEGORYTREE = "E5472902-688F-4003-9F65-7154740FB7DD";
        /// <summary>
        /// Identificador de clave de acceso a la funcionalidad de deshabilitar árbol de categorías
        /// </summary>
        public const string PER_PERMISSION_DISABLE_CATEGORYTREE = "B553E905-42D6-4642-851C-0C9EC288DA2D";
        /// <summary>
        /// Identificador de clave de acceso a la funcionalidad de obtener árbol de categorías
        /// </summary>
        public const string PER_PERMISSION_GET_CATEGORYTREE = "9262AFA0-BC96-461C-9B1A-49F16DE8D668";

        /// <summary>
        ///  Identificador de clave de acceso a la funcionalidad de agregar recurso/identity/permisoServicio RelationIdentityResourceServicePermissions
        /// </summary>
        public const string PER_PERMISSION_ADD_RESOURCESERVICEPERMISSION = "555D82E5-4E7E-4BC8-B28B-8B181682BC25";
        /// <summary>
        /// Identificador de clave de acceso a la funcionalidad de actualizar recurso/identity/permisoServicio RelationIdentityResourceServicePermissions
        /// </summary>
        public const string PER_PERMISSION_UPDATE_RESOURCESERVICEPERMISSION = "10FEEC83-7C87-491B-8009-2EE58F059759";
        /// <summary>
        ///  Identificador de clave de acceso a la funcionalidad de remover recurso/identity/permisoServicio ResourceServicesPermissions
        /// </summary>
        public const string PER_PERMISSION_REMOVE_RESOURCESERVICEPERMISSION = "FF5AE606-546D-42AD-81E8-2D42E15DEDFF";
        /// <summary>
        /// Identificador de clave de acceso a la funcionalidad de habilitar recurso/identity/permisoServicio RelationIdentityResourceServicePermissions
        /// </summary>
        public const string PER_PERMISSION_ENABLE_RESOURCESERVICEPERMISSION = "B517D6A1-974C-435E-8FD0-953EF46AB011";
        /// <summary>
        /// Identificador de clave de acceso a la funcionalidad de deshabilitar recurso/identity/permisoServicio RelationIdentityResourceServicePermissions
        /// </summary>
        public const string PER_PERMISSION_DISABLE_RESOURCESERVICEPERMISSION = "68DFB728-548C-4C3A-9A66-5E40075D9553";
        /// <summary>
        /// Identificador de clave de acceso a la funcionalidad de obtener la relacion de recurso/identidad dependiendo un identity y servicepermisorelationid 
        /// </summary>
        public const string PER_PERMISSION_GET_IDENTITY_RESOURCESERVICEPERMISSION = "24EA2EAE-A67A-4B3B-ABEA-B16754F679FF";
        /// <summary>
        /// Identificador de clave de acceso a la funcionalidad de obtener la relacion de recurso/identidad dependiendo el topeTreeResource 
        /// </summary>
        public const string PER_PERMISSION_GET_RESOURCE_RESOURCESERVICEPERMISSION = "83D8BABE-E227-49E2-9967-80275E48502D";
        /// <summary>
        /// Identificador de clave de acceso a la funcionalidad de obtener registro de ResourceServicePermissions
        /// </summary>
        public const string PER_PERMISSION_GET_RESOURCESERVICEPERMISSION = "9F04CC21-4910-4EEC-BFBA-C1166494C97D";

        /// <summary>
        /// Identificador de clave de acceso a la funcionalidad de GetListString EntityRelational
        /// </summary>
        public const string PER_PERMISSION_EXEC_CONTEXT_ENTITYRELATIONAL = "87E483F7-9145-4BCB-B8B2-4F6A97FDB291";
        /// <summary>
        /// Identificador de clave de acceso a la funcionalidad de ejecutar un sp EntityRelational
        /// </summary>
        public const string PER_PERMISSION_EXEC_SP_ENTITYRELATIONAL = "AAD7A46A-A647-421A-ADB1-39664C654BC2";

        #region Storage
        /// <summary>
        /// Identificador de clave de acceos a la funcionalidad de guardar un documento
        /// </summary>
        public const string STO_PERMISSION_SAVE_DOCUMENT = "F428C466-771D-4AB5-AA6F-BAACD63FFF9D";
        /// <summary>
        /// Identificador de clave de acceso a la funcionalidad de actualizar un documento
        /// </summary>
        public const string STO_PERMISSION_UPDATE_DOCUMENT = "B0025C08-210F-4C86-B42B-25F68B174612";
        /// <summary>
        /// Identificador de clave de acceso a la funcionalidad de eliminar un documento
        /// </summary>
        public const string STO_PERMISSION_DELETE_DOCUMENT = "48AE3F41-81CF-4E60-A295-7C02A0A6E9AD";
        /// <summary>
        /// Identificador de clave de acceso a la funcionalidad de descargar un documento
        /// </summary>
        public const string STO_PERMISSION_GET_DOCUMENT = "AA578C6D-1469-4297-9131-149EE2AF7DDB";
        /// <summary>
        /// Identificador de clave de acceso a la funcionalidad de recuperar un documento
        /// </summary>
        public const string STO_PERMISSION_RECOVERY_DOCUMENT = "5CBD7945-C414-40DE-9413-C125D1518108";
        /// <summary>
        /// Identificador de clave de acceso a la funcionalidad de guardar una etiqueta
        /// </summary>
        public const string STO_PERMISSION_CREATE_TAG = "4B4E0CFC-E921-4504-9865-09B077C8CFB3";
        /// <summary>
        /// Identificador de clave de acceso a la funcionalidad de actualizar una etiqueta
        /// </summary>
        public const string STO_PERMISSION_UPDATE_TAG = "5B1F89CA-7D4C-471E-92D3-639952AA4E63";
        /// <summary>
        /// Identificador de clave de acceso a la funcionalidad de eliminar una etiqueta
        /// </summary>
        public const string STO_PERMISSION_DELETE_TAG = "2FFD92DF-C23E-4DB0-B7B1-8E513DF5EC61";
        /// <summary>
        /// Identificador de clave de acceso a la funcionalidad de descargar una etiqueta
        /// </summary>
        public const string STO_PERMISSION_GET_TAG = "0B861F82-DBB8-4924-B9EA-2F85C5450593";
        /// <summary>
        /// Identificador de clave de acceso a la funcionalidad de descargar una etiqueta por documento
        /// </summary>
        public const string STO_PERMISSION_GET_RELATE_TAG_DOCUMENT = "2A93FE93-B439-4123-A285-6947B99940F5";
        /// <summary>
        /// Identificador de clave de acceso a la funcionalidad de relacionar etiqueta con documento
        /// </summary>
        public const string STO_PERMISSION_ADD_RELATE_TAG_DOCUMENT = "E5DADEB1-309C-4650-8319-CDEB1501ACEE";
        /// <summary>
        /// Identificador de clave de acceso a la funcionalidad de eliminar relacion etiqueta con documento
        /// </summary>
        public const string STO_PERMISSION_REMOVE_RELATE_TAG_DOCUMENT = "5B100C32-3ED8-40A5-A46B-21FB7F54CE6E";
        /// <summary>
        /// Identificador de clave de acceso a la funcionalidad de agregar metadatos
        /// </summary>
        public const string STO_PERMISSION_ADD_METADATA = "7CCBA684-1D69-40E9-A828-DFB5E0A39789";
        /// <summary>
        /// Identificador de clave de acceso a la funcionalidad de actualizar metadatos
        /// </summary>
        public const string STO_PERMISSION_UPDATE_METADATA = "832366C5-2E06-474E-8408-F270B58EC777";
        /// <summary>
        /// Identificador de clave de acceso a la funcionalidad de eliminar metadatos
        /// </summary>
        public const string STO_PERMISSION_DELETE_METADATA = "E6D82E6A-F209-4D33-8232-771DB7316174";
        /// <summary>
        /// Identificador de clave de acceso a la funcionalidad de crear una subscripción
        /// </summary>
        public const string STO_PERMISSION_CREATE_SUBSCRIPTION = "5F3DDAA0-13F7-4053-9822-C06C0F5F69A8";
        /// <summary>
        /// Identificador de clave de acceso a la funcionalidad de actualizar una subscripción
        /// </summary>
        public const string STO_PERMISSION_UPDATE_SUBSCRIPTION = "5089827E-0361-4F07-896A-9A25F1A2CC58";
        /// <summary>
        /// Identificador de clave de acceso a la funcionalidad de eliminar una subscripción
        /// </summary>
        public const string STO_PERMISSION_DELETE_SUBSCRIPTION = "FFDE09A6-2ED3-468A-8C2A-19635B9039C8";
        /// <summary>
        /// Identificador de clave de acceso a la funcionalidad de obtener una subscripción
        /// </summary>
        public const string STO_PERMISSION_GET_SUBSCRIPTION = "2794942F-3B73-4D6D-99CB-55CDDD8FB018";
        /// <summary>
        /// Identificador de clave de acceso a la funcionalidad de obtener un recurso
        /// </summary>
        public const string STO_PERMISSION_GET_RESOURCE = "91DDACA6-A53E-4FE0-8572-35034D2678AE";
        /// <summary>
        /// Identificador de clave de acceso a la funcionalidad de crear un repositorio
        /// </summary>
        public const string STO_PERMISSION_CREATE_REPOSITORY = "395913ce-bcc4-4ed4-a4f7-bb77209e4e37";
        /// <summary>
        /// Identificador de clave de acceso a la funcionalidad de obtener un repositorio por identidad
        /// </summary>
        public const string STO_PERMISSION_GETBYIDENTITY_REPOSITORY = "79d50733-dcf5-428d-929e-c386bf2af80b";
        /// <summary>
        /// Identificador de clave de acceso a la funcionalidad de obtener todos los repositorios
        /// </summary>
        public const string STO_PERMISSION_GETALL_REPOSITORY = "c4b065c9-fc20-494a-bdcd-95948dcca180";
        /// <summary>
        /// Identificador de clave de acceso a la funcionalidad de obtener un repositorio
        /// </summary>
        public const string STO_PERMISSION_GET_REPOSITORY = "135f3083-2e4c-4dc7-9db2-79c630cc1186";
        /// <summary>
        /// Identificador de clave de acceso a la funcionalidad de actualizar un repositorio
        /// </summary>
        public const string STO_PERMISSION_UPDATE_REPOSITORY = "934c5813-7e82-45f9-b672-b799097484ce";
        /// <summary>
        /// Identificador de clave de acceso a la funcionalidad de actualizar un repositorio con identity
        /// </summary>
        public const string STO_PERMISSION_UPDATEIDENTITY_REPOSITORY = "ddb127f5-3742-4dc6-a000-499d54f0fc59";
        /// <summary>
        /// Identificador de clave de acceso a la funcionalidad de eliminar un repositorio
        /// </summary>
        public const string STO_PERMISSION_DELETE_REPOSITORY = "6862a1a4-8b0b-44cb-a8b3-223cc7e541c9";
        /// <summary>
        /// Identificador de clave de acceso a la funcionalidad de crear una entidad
        /// </summary>
        public const string STO_PERMISSION_CREATE_ENTITIES = "5AB01B42-3CF0-4C0D-886C-0889CADE1556";
        /// <summary>
        /// Identificador de clave de acceso a la funcionalidad de obtener una entidad
        /// </summary>
        public const string STO_PERMISSION_GET_ENTITIES = "E6E7E117-FB29-401B-B4C1-2808D7DBF1F2";
        /// <summary>
        /// Identificador de clave de acceso a la funcionalidad de actualizar una entidad
        /// </summary>
        public const string STO_PERMISSION_UPDATE_ENTITIES = "C21876D7-4BF4-4293-AC93-F83CF508ABC6";
        /// <summary>
        /// Identificador de clave de acceso a la funcionalidad de eliminar una entidad
        /// </summary>
        public const string STO_PERMISSION_DELETE_ENTITIES = "79116926-E5A9-48D0-90DC-36DBB7FE0411";
        /// <summary>
        /// Identificador de clave de acceso a la funcionalidad de ejecutar un sp
        /// </summary>
        public const string STO_PERMISSION_EXECUTE_SP = "73A791F1-DC22-425B-A598-25115F3C57AE";
        /// <summary>
        /// Identificador de clave de acceso a la funcionalidad de obtener todos los contenedores
        /// </summary>
        public const string STO_PERMISSION_GETALL_CONTAINERS = "547BF5D5-6D0E-4061-AC2C-914CDE3C7139";
        /// <summary>
        /// Identificador de clave de acceso a la funcionalidad de crear un contenedor
        /// </summary>
        public const string STO_PERMISSION_CREATE_CONTAINERS = "8F579304-9920-41ED-B4E9-30B09F39990A";
        #endregion //Storage

        /// <summary>
        /// Identificador de clave de acceso al Servicio para crear servicios licenciables
        /// </summary>
        public const string PER_LICENSING_CREATE_SERVICE = "8268C619-5FE0-42D0-92FA-5D6566479B76";
        /// <summary>
        /// Identificador de clave de acceso al Servicio para obtener todos los servicios licenciables
        /// </summary>
        public const string PER_LICENSING_GETALL_SERVICE = "5595F04C-BB0D-4C93-8FCD-3F5563540198";
        /// <summary>
        /// Identificador de clave de acceso al Servicio para obtener todos los servicios licenciables por id
        /// </summary>
        public const string PER_LICENSING_GETBYID_SERVICE = "A16CBB20-DDF7-491C-AFE8-40DC597249F4";

        /// <summary>
        /// Identificador de clave de acceso a la funcionalidad obtener log/bitacora/log plataforma
        /// </summary>
        public const string GET_LOG_ENTRIES_PLATFORM = "D996A4DA-E271-439E-ACEE-F02C348DB635";
        /// <summary>
        /// Identificador de clave de acceso a la funcionalidad obtener log/bitacora/log negocio
        /// </summary>
        public const string GET_LOG_ENTRIES_BUSINESS = "335278AF-054C-438D-BFAB-57F5300FF885";

        #region Queue
        /// <summary>
        /// Identificador de clave de acceso a la funcionalidad de crear una cola
        /// </summary>
        public const string QUE_PERMISSION_CREATE_QUEUE = "B3F19DCA-06CC-496C-812C-7C3A569FDF65";
        /// <summary>
        /// Identificador de clave de acceso a la funcionalidad de obener todas las colas
        /// </summary>
        public const string QUE_PERMISSION_GETALL = "B582BE13-E9E1-4929-827C-49E10E6BEE6F";
        /// <summary>
        /// Identificador de clave de acceso a la funcionalidad de obtener una cola
        /// </summary>
        public const string QUE_PERMISSION_GET = "B582BE13-E9E1-4929-827C-49E10E6BEE6F";
        /// <summary>
        /// Identificador de clave de acceso a la funcionalidad de obtener una cola por identificador
        /// </summary>
        public const string QUE_PERMISSION_GET_BY_ID = "0A1BDEE6-F7DF-4F7D-8E63-5EC7CBF96CD1";
        /// <summary>
        /// Identificador de clave de acceso a la funcionalidad de actualizar una cola
        /// </summary>
        public const string QUE_PERMISSION_UPDATE = "8EEDDF82-10C8-460D-A6D0-390B268BA7FE";
        /// <summary>
        /// Identificador de clave de acceso a la funcionalidad de eliminar una cola
        /// </summary>
        public const string QUE_PERMISSION_DELETE = "B7D3BF1D-7F24-4AAD-8E97-9B8B245DA57C";
        /// <summary>
        /// Identificador de clave de acceso a la funcionalidad de publicar un mensaje
        /// </summary>
        public const string QUE_PERMISSION_PUBLISH = "5400053D-06A2-425F-A730-58591EB5C4CA";
        /// <summary>
        /// Identificador de clave de acceso a la funcionalidad de recibir un mensaje
        /// </summary>
        public const string QUE_PERMISSION_RECEIVE = "EA301F80-F663-4270-91D3-573A24C5CB72";
        /// <summary>
        /// Identificador de clave de acceso a la funcionalidad de liberar un mensaje con bloqueo
        /// </summary>
        public const string QUE_PERMISSION_RELEASE = "c631ec93-4ed9-455c-8bb3-5050092c6f8e";
        /// <summary>
        /// Identificador de clave de acceso a la funcionalidad de liberar bloqueos exepirados
        /// </summary>
        public const string QUE_PERMISSION_RELEASEEXPIRED = "29877ddc-b5a7-4d70-b688-34dca2715df5";
        /// <summary>
        /// Identificador de clave de acceso a la funcionalidad de actualizar un mensaje
        /// </summary>
        public const string QUE_PERMISSION_UPDATEMESSAGE = "41E8D50F-F888-4DC5-8DD9-F95321A60076";

        /// <summary>
        /// Identificador de clave de acceso a la funcionalidad de agregar host
        /// </summary>
        public const string QUE_PERMISSION_ADDCONNECTION = "3D4DA26A-9F2F-4882-8CF3-49E0AD14054B";
        /// <summary>
        /// Identificador de clave de acceso a la funcionalidad de eliminar host
        /// </summary>
        public const string QUE_PERMISSION_REMOVECONNECTION = "50B24754-AF66-4CBA-BB01-85949D7B9193";
        #endregion //Queue

        #region Sessions
        /// <summary>
        /// Identificador de permiso de acceso para obtener las ubicaciones de identidades
        /// </summary>
        public const string SES_PERMISSION_GETIDENTITYLOCATIONS = "2697CA79-090B-40D4-8CB4-CEA90945AD67";
        #endregion //Sessions

        //Politicas
        /// <summary>
        /// Identificador de permiso de acceso para crear politicas
        /// </summary>
        public const string POL_PERMISSION_CREATE = "808228D5-1BB2-4C0E-81C8-00A7898206A4";
        /// <summary>
        /// Identificador de permiso de acceso para OBTENER politicas
        /// </summary>
        public const string POL_PERMISSION_GET = "A96F8297-2B75-405F-B785-E7FF875FE485";

        //Recovery Files

        /// <summary>
        /// Identificador de permiso de acceso para subir ensamblados de archivos de recuperación
        /// </summary>
        public const string SES_RECOVERYFILES_UPLOAD_ASSEMBLY = "D11C937A-5226-436C-B3AB-89CF70A2D3D6";

        /// <summary>
        /// Identificador de servicio BriteVex Identity
        /// </summary>
        public const string IDE_SERVICE_ID = "B048EFBF-E8E5-4D52-88EB-A1A1BB3EE402";

        /// <summary>
        /// Identificador de servicio BriteVex Communications
        /// </summary>
        public const string COMM_SERVICE_ID = "D360414C-D5F7-4165-A0ED-8A199FBFDA54";

        /// <summary>
        /// Identificador de servicio BriteVex Verifications
        /// </summary>
        public const string VER_SERVICE_ID = "37F972BD-80A5-4D7F-A01C-D27B44F5955B";

        /// <summary>
        /// Identificador de servicio BriteVex Licensing
        /// </summary>
        public const string LIC_SERVICE_ID = "CF5DA23E-2969-4E68-B01E-A0FA3D2BE275";

        /// <summary>
        /// Identificador de servicio BriteVex Queue
        /// </summary>
        public const string QUE_SERVICE_ID = "7623F6FC-1B52-4A53-99B0-9DD4421FACC9";

        /// <summary>
        /// Identificador de servicio BriteVex Permissions
        /// </summary>
        public const string PER_SERVICE_ID = "E0296CFF-1F77-4C6E-93CF-DD2D6F6C617F";

        /// <summary>    
        /// Identificador de servicio BriteVex Policies
        /// </summary>
        public const string POL_SERVICE_ID = "935A7DF3-5B6B-4C54-A36C-681613F6F1F8";

        /// <summary>
        /// Identificador de servicio BriteVex Tokens
        /// </summary>
        public const string TOK_SERVICE_ID = "586973DC-9924-48A7-A85D-B383853822B5";

        /// <summary>
        /// Identificador de servicio BriteVex TIP 
        /// </summary>
        public const string BUS_SERVICE_ID = "3224A211-7AB1-4D13-94BD-DC6A89708C66";

        /// <summary>
        /// Identificador de servicio BriteVex Storage
        /// </summary>
        public const string STO_SERVICE_ID = "F8CF8389-6B62-4A21-B21C-03380444EF8D";

        /// <summary>
        /// Identificador de servicio BriteVex Trazabilidad
        /// </summary>
        public const string TRA_SERVICE_ID = "F365B694-062E-494B-AE2B-1761E7532C14";

        /// <summary>
        /// Identificador de servicio BriteVex Sessions
        /// </summary>
        public const string SES_SERVICE_ID = "02C62EED-CE39-4657-A699-03E4098D51C0";

        /// <summary>
        /// Identificador de servicio BriteVex Recovery Files
        /// </summary>
        public const string RFS_SERVICE_ID = "D450D77E-B514-426F-8018-30F5F0F83792";

        /// <summary>
        /// Identificador de la identidad administradora
        /// </summary>
        public const string identityGuid = "93a70fed-e3e0-4323-88a6-55522c528244";

        /// <summary>
        /// Identificador de la identidad AD
        /// </summary>
        public const string identityGuidAD = "5d01b465-adc8-4f17-bc14-e848cc59630c";

        /// <summary>
        /// Identificador de identidad para storage producción
        /// </summary>
        public const string identityStorageUserProd = "e90bf900-2015-4553-a374-8ca62e2efe5a";

        /// <summary>
        /// Identificador de identidad para storage preproducción
        /// </summary>
        public const string identityStorageUserPreprod = "bae8e389-dfec-4be9-98cc-c5b86bb2d62f";

        /// <summary>
        /// Identificador de identidad para storage test
        /// </summary>
        public const string identityStorageUsertest = "eb9bb3ea-1fe9-47b0-b43a-0d8d54ac6014";

        /// <summary>
        /// Identificador de la identidad BriteVex
        /// </summary>
        public const string identityGuid_BriteVex = "07d0554c-9889-441f-9f5d-f11df8e0cff5";

        /// <summary>
        /// Identificador de rol administrativo usuario
        /// </summary>
        public const string ROLE_USER = "0037CA04-5244-4E7A-97EE-587BAEEC20D9";

        /// <summary>
        /// Identificador de rol de administrador de archivos de recuperación
        /// </summary>
        public const string ROLE_RECOVERYFILES_USER = "4E54C540-F5D0-4E9B-9E68-D21FBEE65F6C";
    }

    /// <summary>
    /// These identities are public const strings, so their values are copied into every assembly
    /// compiled against this one. Changing a value here does nothing for a consumer until it is
    /// rebuilt. Removing or renaming one breaks that consumer's build, not its run.
    /// </summary>
    public class ConstantsPermissionServiceL2
    {
        #region Security
        /// <summary>
        /// Identificador de la identidad de Registro
        /// </summary>
        public const string identityGuidRegistration = "08496c6e-e083-3330-dc2e-e20f3da89cab";

        /// <summary>
        /// Identificador de la identidad de Login
        /// </summary>
        public const string identityGuidLogin = "db3e0254-1b17-142b-bb2d-9b2d81de6191";

        /// <summary>
        /// Identificador de la identidad de recuperación
        /// </summary>
        public const string identityGuidRecovery = "04806d9e-1c01-5948-880c-6b9f28c41915";

        /// <summary>
        /// Identificador de la identidad servicio flujo
        /// </summary>
        public const string identityGuidExecuteExtendData = "414881a1-5f57-ef82-a477-ba7f7f485c92";

        #endregion
    }

    /// <summary>
    /// APP_NAME is a const, so its value is compiled into each caller. A caller built against an
    /// older value keeps sending that value until it is recompiled.
    /// </summary>
    public class ConstantsTrackingAplication
    {
        /// <summary>
        /// Identificador de la aplicación que envia los datos
        /// </summary>
        public const string APP_NAME = "Platform";
    }

}
