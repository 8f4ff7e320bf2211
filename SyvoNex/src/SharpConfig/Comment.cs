namespace SharpConfig
{
    /// <summary>
    /// Represents a comment in a <see cref="Configuration"/>.
    /// </summary>
    public struct Comment
    {
        /// <summary>
        /// Gets or sets the comment's value.
        /// </summary>
        public string Value;

        /// <summary>
        /// Gets or sets the comment's symbol.
        /// </summary>
        public char Symbol;

        /// <summary>
        /// Initializes a new instance of the <see cref="Comment"/> class.
        /// </summary>
        /// <param name="value">The value of the comment.</param>
        public Comment(string value)
        {
            Value = value;
            // The default symbol is the first of the valid comment characters, so that list must
            // not be empty.
            Symbol = Configuration.ValidCommentChars[0];
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Comment"/> class.
        /// </summary>
        /// <param name="value">The value of the comment.</param>
        /// <param name="symbol">The symbol of the comment.</param>
        public Comment(string value, char symbol)
        {
            Value = value;
            Symbol = symbol;
        }

        /// <summary>
        /// Converts the comment's value to a string.
        /// </summary>
        /// <returns>The comment's value as a string.</returns>
        public override string ToString()
        {
            // A null value prints as empty. With symbol '#', value "x" gives "# x" and null gives
            // "# ".
            return string.Format("{0} {1}", Symbol, Value ?? string.Empty);
        }
    }
}
