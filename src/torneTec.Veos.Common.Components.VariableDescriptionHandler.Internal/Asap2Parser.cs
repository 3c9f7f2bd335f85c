/*
 * Finds the begin and end keywords of ASAP2 blocks (A2ML, IF_DATA XCP, MODULE, MOD_COMMON,
 * MOD_PAR) in a text held in memory, using regular expressions, and inserts text relative to them.
 * Each Section value maps through GetExpressions to a pair of begin and end patterns. GetMatch
 * runs a pattern over the whole Content and accepts zero hits or one hit, so SectionExists,
 * ContentExists and Insert see a block only when each of its keywords occurs once. Insert rewrites
 * Content, and every query matches again against the current text, so earlier inserts are taken
 * into account.
 */
using System;
using System.Text.RegularExpressions;

namespace torneTec.Veos.Common.Components.VariableDescriptionHandler.Internal
{
    /// <summary>
    /// Keeps the whole description text in Content and caches no matches, so each call works on the
    /// text left by the previous inserts.
    /// </summary>
    internal class Asap2Parser
    {
        #region Constants

        private const string OptionalCStyleComment = @"([\t\r\n ]*/\*([^*]|(\*+[^*/]))*\*+/[\t\r\n ]*)?";
        /// <summary>
        /// Spaces and tabs only, so the indentation before a keyword becomes part of the match but
        /// the line break before it does not.
        /// </summary>
        private const string OptionalWhitespace = @"[\t ]*";
        /// <summary>
        /// Required separator between keywords; unlike OptionalWhitespace it may span line breaks.
        /// </summary>
        private const string Whitespace = @"[\t\r\n ]+";
        private const string Begin = @"/begin";
        private const string End = @"/end";
        private const string Identifier = @"[\w]+";
        private const string LongIdentifier = "\"[^\"]*\"";
        private const string BeginA2Ml = OptionalWhitespace
            + Begin + Whitespace + "A2ML"
            + OptionalCStyleComment + OptionalWhitespace;
        private const string EndA2Ml = OptionalWhitespace
            + End + Whitespace + "A2ML" + OptionalCStyleComment + OptionalWhitespace;
        private const string BeginIfDataXcp = OptionalWhitespace
            + Begin + Whitespace + "IF_DATA" + Whitespace + "XCP" + OptionalCStyleComment + OptionalWhitespace;
        private const string EndIfDataXcp = OptionalWhitespace
            + End + Whitespace + "IF_DATA" + Whitespace + "XCP" + OptionalCStyleComment + OptionalWhitespace;
        /// <summary>
        /// Matches '/begin MODULE', then an identifier, then a double-quoted string with no
        /// embedded quotes, each optionally followed by a block comment; a header with other tokens
        /// between these parts is not recognised.
        /// </summary>
        private const string BeginModule = OptionalWhitespace + Begin + Whitespace + "MODULE" + Whitespace
            + OptionalCStyleComment + Identifier + Whitespace + OptionalCStyleComment + LongIdentifier
            + OptionalCStyleComment + OptionalWhitespace;
        private const string EndModule = OptionalWhitespace + End + Whitespace + "MODULE" + OptionalCStyleComment
            + OptionalWhitespace;
        private const string BeginModCommon = OptionalWhitespace + Begin + Whitespace + "MOD_COMMON" + Whitespace
            + OptionalCStyleComment + LongIdentifier + OptionalCStyleComment + OptionalWhitespace;
        private const string EndModCommon = OptionalWhitespace + End + Whitespace + "MOD_COMMON" + OptionalCStyleComment
            + OptionalWhitespace;
        private const string BeginModPar = OptionalWhitespace + Begin + Whitespace + "MOD_PAR" + Whitespace
            + OptionalCStyleComment + LongIdentifier + OptionalCStyleComment + OptionalWhitespace;
        private const string EndModPar = OptionalWhitespace + End + Whitespace + "MOD_PAR" + OptionalCStyleComment
            + OptionalWhitespace;

        #endregion

        #region Public Methods and Operators

        public Asap2Parser(string content)
        {
            this.Content = content;
        }

        #endregion

        #region Public Properties

        public string Content { get; set; }

        #endregion

        #region Methods

        public enum Section
        {
            A2Ml,
            IfDataXcp,
            Module,
            ModCommon,
            ModPar
        }

        /// <summary>
        /// Insert positions: Before is at the begin keyword, InBeginning is just after the begin
        /// match, InEnd is at the start of the end match, and After is just past the end match.
        /// </summary>
        public enum Location
        {
            Before,
            InBeginning,
            InEnd,
            After
        }

        public bool SectionExists(Section section)
        {
            string beginExpression, endExpression;
            GetExpressions(section, out beginExpression, out endExpression);
            return this.SectionExists(beginExpression, endExpression);
        }

        /// <summary>
        /// Returns true only when content occurs between the end of the begin match and the start
        /// of the end match, using a culture-sensitive search under the invariant culture; a
        /// missing begin or end gives false rather than an exception.
        /// </summary>
        public bool ContentExists(Section section, string content)
        {
            string beginExpression, endExpression;
            GetExpressions(section, out beginExpression, out endExpression);
            Match matchBegin = this.GetMatch(beginExpression);
            Match matchEnd = this.GetMatch(endExpression);
            if (matchBegin == null || matchEnd == null)
            {
                return false;
            }

            // The search starts after the begin match, so text inside the header itself is not
            // counted, and a hit past the end keyword is rejected by the bound check below.
            int index = this.Content.IndexOf(content, matchBegin.Index + matchBegin.Length, StringComparison.InvariantCulture);
            return index >= 0 && index < matchEnd.Index;
        }

        /// <summary>
        /// Null or whitespace content does nothing, so callers can pass empty custom text without
        /// checking it; otherwise the section must exist, or VariableDescriptionHandlerException is
        /// thrown.
        /// </summary>
        public void Insert(Location location, Section section, string content)
        {
            if (string.IsNullOrWhiteSpace(content))
            {
                return;
            }

            if (!this.SectionExists(section))
            {
                throw new VariableDescriptionHandlerException("Section not found.");
            }

            string beginExpression, endExpression;
            this.GetExpressions(section, out beginExpression, out endExpression);
            Match matchBegin = this.GetMatch(beginExpression);
            Match matchEnd = this.GetMatch(endExpression);
            int index = this.GetIndexForLocation(location, matchBegin, matchEnd);
            // Wraps the content in line breaks so it sits on its own lines. With InBeginning it
            // lands after the whole header match, which includes any trailing comment and spaces.
            this.Content = this.Content.Insert(index, Environment.NewLine + content + Environment.NewLine);
        }
        private int GetIndexForLocation(Location location, Match beginMatch, Match endMatch)
        {
            int index;
            switch (location)
            {
                case Location.Before:
                    index = beginMatch.Index;
                    break;

                case Location.InBeginning:
                    index = beginMatch.Index + beginMatch.Length;
                    break;

                case Location.InEnd:
                    index = endMatch.Index;
                    break;

                case Location.After:
                    index = endMatch.Index + endMatch.Length;
                    break;

                default:
                    throw new ArgumentOutOfRangeException("location");
            }

            return index;
        }

        private void GetExpressions(Section section, out string beginExpression, out string endExpression)
        {
            switch (section)
            {
                case Section.A2Ml:
                    beginExpression = BeginA2Ml;
                    endExpression = EndA2Ml;
                    break;

                case Section.IfDataXcp:
                    beginExpression = BeginIfDataXcp;
                    endExpression = EndIfDataXcp;
                    break;

                case Section.Module:
                    beginExpression = BeginModule;
                    endExpression = EndModule;
                    break;

                case Section.ModCommon:
                    beginExpression = BeginModCommon;
                    endExpression = EndModCommon;
                    break;

                case Section.ModPar:
                    beginExpression = BeginModPar;
                    endExpression = EndModPar;
                    break;

                default:
                    throw new ArgumentOutOfRangeException("section");
            }
        }

        /// <summary>
        /// A section exists only when both keywords match once and begin comes before end; a
        /// repeated keyword makes GetMatch throw instead of returning false.
        /// </summary>
        private bool SectionExists(string beginSection, string endSection)
        {
            Match matchBegin = this.GetMatch(beginSection);
            Match matchEnd = this.GetMatch(endSection);
            return matchBegin != null && matchEnd != null && matchBegin.Index < matchEnd.Index;
        }

        /// <summary>
        /// Returns the single match or null for none, and throws
        /// VariableDescriptionHandlerException for two or more, so a repeated block stops every
        /// caller.
        /// </summary>
        private Match GetMatch(string regularExpression)
        {
            MatchCollection matches = this.GetMatches(regularExpression);
            if (matches.Count == 1)
            {
                return matches[0];
            }

            if (matches.Count == 0)
            {
                return null;
            }

            throw new VariableDescriptionHandlerException("Found more then one match.");
        }

        private MatchCollection GetMatches(string regularExpression)
        {
            var regEx = new Regex(regularExpression);
            return regEx.Matches(this.Content);
        }
        #endregion
    }
}
