/*
 * The functions that MUAssign rule expressions call: $MUAUpperCase(text),
 * $MUAStartsWith(text, start, caseSensitive), $MUAContains(text, part, caseSensitive) and
 * $MUAInList(text, optionGroupId, caseSensitive) over the rule set's one-of options.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.RulesEngine;

namespace Garvidor.Enterprise.Server.Business.MUAssign.Entities
{
    public class MUAUpperCase : FunctionParameter
    {
        public MUAUpperCase() : base("$MUAUpperCase", "MUAUpperCase(<string>)") { }

        public override string EvaluateFunction(string[] Args)
        {
            return Args[0].Trim().ToUpper();
        }
    }

    public class MUAStartsWith : FunctionParameter
    {
        public MUAStartsWith() : base("$MUAStartsWith", "MUAStartsWith(<string>,<start>,<case sensitive>)") { }

        public override string EvaluateFunction(string[] Args)
        {
            bool caseSensitive = Convert.ToBoolean(Args[2].Trim());
            return Args[0].Trim().StartsWith(Args[1].Trim(), caseSensitive ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase) ? "true" : "false";
        }
    }

    public class MUAContains : FunctionParameter
    {
        public MUAContains() : base("$MUAContains", "MUAContains(<string>,<part>,<case sensitive>)") { }

        public override string EvaluateFunction(string[] Args)
        {
            bool caseSensitive = Convert.ToBoolean(Args[2].Trim());
            return Args[0].Trim().IndexOf(Args[1].Trim(), caseSensitive ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase) >= 0 ? "true" : "false";
        }
    }

    public class MUAInList : FunctionParameter
    {
        private readonly EntityList m_Options;

        public MUAInList(EntityList options) : base("$MUAInList", "MUAInList(<string>,<option group>,<case sensitive>)")
        {
            m_Options = options;
        }

        public override string EvaluateFunction(string[] Args)
        {
            string value = Args[0].Trim();
            string group = Args[1].Trim();
            bool caseSensitive = Convert.ToBoolean(Args[2].Trim());
            if (m_Options != null)
                foreach (MUAssignOneOfOptions option in m_Options)
                    if (option.OptionGroupId == group && string.Compare(option.OptionValue.Trim(), value, !caseSensitive) == 0)
                        return "true";
            return "false";
        }
    }
}
