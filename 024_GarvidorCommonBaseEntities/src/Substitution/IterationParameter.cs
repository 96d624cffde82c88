/*
 * Wraps an object to be iterated, exposing its enumerator and making parameters for items through
 * CreateParameter, which subclasses can override to return another parameter type. Calling
 * DoSubstitute or ResolveToParameter on it directly throws.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Collections;

namespace Garvidor.Common.BaseEntities.Substitution
{
    public class IterationParameter : SubstitutionParameter, IEnumerable
    {
        protected object m_TargetObject;

        public IterationParameter(string name, object iterableObject)
        {
            m_Name = name;
            m_TargetObject = iterableObject;
        }

        /// <summary>
        /// The wrapped object must implement IEnumerable; otherwise the cast throws
        /// InvalidCastException here, not in the constructor.
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            return ((IEnumerable)m_TargetObject).GetEnumerator();
        }

        public override object DoSubstitute(string expression)
        {
            throw new Exception("Should not call DoSubstitute on IterationParameter");
        }

        public virtual SubstitutionParameter CreateParameter(string name, object obj)
        {
            return new ObjectParameter(name, obj);
        }

        public override SubstitutionParameter ResolveToParameter(string expression)
        {
            throw new Exception("Cannot call SubstitutionParameter for base IterationParameter");
        }
    }
}
