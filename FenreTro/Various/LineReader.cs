namespace FenreTro.Various
{
    #region Imports/Namespaces
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.IO;
    #endregion

    /// <summary>
    /// Lines of a text, read one by one from a reader that is opened anew for each enumeration
    /// </summary>
    public class LineReader : IEnumerable<string>
    {
        private readonly Func<TextReader> _dataSource;

        /// <summary>
        /// Reads the lines of the readers that dataSource opens
        /// </summary>
        /// <param name="dataSource">opens the reader; called once per enumeration</param>
        public LineReader(Func<TextReader> dataSource)
        {
            _dataSource = dataSource;
        }

        /// <summary>
        /// Yields each line without its line break and closes the reader at the end
        /// </summary>
        /// <returns>the lines in order</returns>
        public IEnumerator<string> GetEnumerator()
        {
            using (TextReader reader = _dataSource())
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    yield return line;
                }
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
