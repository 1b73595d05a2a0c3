using System.Collections.Generic;

namespace LanvoDor.Common.Library.Private.Base
{
    /// <summary>
    /// StateTransition is keyed by the (state, nextState) pair and stays null until assigned. The
    /// base ValidateStatus accepts every pair.
    /// </summary>
    public abstract class StateMachineBase
    {
        /// <summary>
        /// Matriz donde se almacenan las posibles transiciones de estado para cada entidad.
        /// </summary>
        public Dictionary<KeyValuePair<int, int>, string> StateTransition { get; set; }

        /// <summary>
        /// Constructor Base de trancisión de Estados.
        /// </summary>
        protected StateMachineBase()
        {

        }
        
        /// <summary>
        /// Metodo para validar si un estado es valido para una secuencia de acciones.
        /// </summary>
        /// <param name="state">Estado Actual.</param>
        /// <param name="nextState">Proximo Estado.</param>
        protected virtual void ValidateStatus(int state, int nextState)
        {

        }



    }
}
