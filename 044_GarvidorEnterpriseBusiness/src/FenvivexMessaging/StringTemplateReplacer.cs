/*
 * Fills {Name} placeholders in a template string. A fluent chain sets the template, object sources
 * whose properties are looked up by name through reflection, and named data values. DoReplacement
 * walks the template one character at a time and hands each '{' to ReadPlaceholder.
 * ReadPlaceholder advances the same enumerator up to '}', so the outer loop resumes after the
 * placeholder. There is no escape for braces, and a '}' outside a placeholder is copied as is.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text;
using Garvidor.Common.Configuration;

namespace Garvidor.Enterprise.Business.FenvivexMessaging
{
    public class StringTemplateReplacer
    {
        const char BEGIN_PLACEHOLDER_TOKEN = '{';
        const char END_PLACEHOLDER_TOKEN = '}';

        string m_template;
        // ReSharper disable RedundantDefaultFieldInitializer
        IEnumerator<char> m_tokens;
        /// <summary>
        /// Searched in insertion order before m_dataValues; the first source with a matching
        /// property wins.
        /// </summary>
        List<object> m_objectSources = new List<object>();
        Dictionary<string, string> m_dataValues = new Dictionary<string, string>();
        bool m_fixNewLines = false;

        public StringTemplateReplacer AddDataSource(object source)
        {
            if(source == null)
            {
                throw new ArgumentNullException("source");
            }
            m_objectSources.Add(source);
            return this;
        }

        public StringTemplateReplacer AddDataValue(string name, string value)
        {
            if(string.IsNullOrEmpty(name))
            {
                throw new ArgumentException("name cannot be null or empty");
            }
            // Dictionary.Add throws ArgumentException on a repeated name. A null value is stored
            // but later counts as not found, so its placeholder throws.
            m_dataValues.Add(name, value);
            return this;
        }

        public StringTemplateReplacer UseTemplate(string template)
        {
            m_template = template;
            return this;
        }

        public StringTemplateReplacer UseTemplateFromConfig(string configSettingName)
        {
            m_template = ConfigManager.Get<string>(configSettingName);
            return this;
        }

        public StringTemplateReplacer FixNewlinesWhenReplacing()
        {
            m_fixNewLines = true;
            return this;
        }

        public string DoReplacement()
        {
            var outputString = new StringBuilder();
            // UseTemplate or UseTemplateFromConfig must run first; a null template fails here.
            m_tokens = m_template.GetEnumerator();
            while (m_tokens.MoveNext())
            {
                var token = m_tokens.Current;
                switch (token)
                {
                    case BEGIN_PLACEHOLDER_TOKEN:
                        var placeholder = ReadPlaceholder();
                        outputString.Append(ReplacePlaceholder(placeholder));
                        break;
                    default:
                        outputString.Append(token);
                        break;
                }
            }
            if(m_fixNewLines)
            {
                // Replaces the four-character text backslash r backslash n with a real CR LF. This
                // runs after substitution, so inserted values are converted as well.
                outputString.Replace(@"\r\n", "\r\n");
            }
            return outputString.ToString();
        }

        private string ReplacePlaceholder(string placeholder)
        {
            var valueFromObjectSource = FindPlaceholderInObjectSources(placeholder);
            if (valueFromObjectSource != null)
                return valueFromObjectSource;

            var valueFromDataValue = FindPlaceholderInDataValues(placeholder);
            if (valueFromDataValue != null)
                return valueFromDataValue;

            throw new FenvivexMessagingException("Could not find value for placeholder {" + placeholder + "}");
        }

        private string FindPlaceholderInDataValues(string placeholder)
        {
            return !m_dataValues.ContainsKey(placeholder) ? null : m_dataValues[placeholder];
        }

        private string FindPlaceholderInObjectSources(string placeholder)
        {
            foreach (var objectSource in m_objectSources)
            {
                var objectType = objectSource.GetType();
                // GetProperty matches the public property name exactly, case included:
                // {ClaimNumber} matches but {claimnumber} does not.
                var propertyInfo = objectType.GetProperty(placeholder);
                if (propertyInfo != null)
                {
                    // The property must be a string, or the cast throws. A null value becomes an
                    // empty string and still ends the search, so later sources and data values are
                    // not consulted.
                    var propertyValue = (string)propertyInfo.GetValue(objectSource, null);
                    return propertyValue == null ? String.Empty : propertyValue;
                }
            }
            return null;
        }

        private string ReadPlaceholder()
        {
            var stringBuilder = new StringBuilder();
            while (m_tokens.MoveNext())
            {
                var token = m_tokens.Current;
                if (token == END_PLACEHOLDER_TOKEN)
                {
                    return stringBuilder.ToString();
                }
                stringBuilder.Append(token);
            }
            // A '{' with no closing '}' before the template ends, as in "Hi {Name", throws.
            throw new FenvivexMessagingException("End of token not found!");
        }
    }
}
