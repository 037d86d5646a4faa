/*
 * Snapshot of which runtime prerequisites hold, copied from the given map so that later changes to
 * that map have no effect.
 */
using System.Collections.Generic;
using System.Linq;

namespace MIDAVO.Digital.Mobile.Core.Service.Runtime
{
    public class RuntimeState
    {
        public RuntimeState(IDictionary<RuntimePrerequisite, bool> states)
        {
            if (states != null)
            {
                _states = new Dictionary<RuntimePrerequisite, bool>(states);
            }
        }

        private readonly Dictionary<RuntimePrerequisite, bool> _states = new Dictionary<RuntimePrerequisite, bool>();

        /// <summary>
        /// A prerequisite that is not in the map reads as false.
        /// </summary>
        public bool CheckPrerequisite(RuntimePrerequisite prerequisite)
        {
            var state = false;

            if(_states.ContainsKey(prerequisite))
            {
                state = _states[prerequisite];   
            }

            return state;
        }

        /// <summary>
        /// True when every stored value is true, and also when the map is empty, e.g. for a state
        /// built from null.
        /// </summary>
        public bool CheckPrerequisites()
        {
            return _states.Values.All(x => x);
        }
    }
}
