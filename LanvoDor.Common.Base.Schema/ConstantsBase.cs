/*
 * Shared Spanish message strings and integer error codes, kept as compile-time constants. Because
 * they are const, their values are copied into each assembly that uses them, so a changed value
 * reaches callers only after those callers are rebuilt.
 */
namespace LanvoDor.Common.Base.Schema
{
    public class ConstantsBase
    {
        #region Mensajes
        public const string REPEATE_OR_EMPTY_DGUID = "Se ingresaron uno o más identificadores repetidos y/o vacíos";
        public const string NULL_OR_EMPTY_LIST = "La lista se encuentra nula o vacía.";
        #endregion

        #region Códigos de error Comunes


        public const int ERRORCODE_ALREADYEXIST = 740001;
        public const int ERRORCODE_NOTFOUND = 740002;

        public const int ERRORCODE_EMPTYNULLPARAM = 740003;

        public const int ERRORCODE_RELATIONSHIPSONDELETE = 740004;

        #endregion Códigos de error Comunes
    }
}
