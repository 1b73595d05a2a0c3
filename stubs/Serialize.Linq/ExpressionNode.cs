// Stand-in de Serialize.Linq (el paquete no se sirve en el registro): solo el miembro que
// RecordBase usa. El nodo lleva el predicado como texto.
namespace Serialize.Linq.Nodes
{
    /// <summary>
    /// Expresión serializada: el predicado en texto, p. ej. Name == "Norte".
    /// </summary>
    public class ExpressionNode
    {
        public string Text { get; set; }
    }
}
