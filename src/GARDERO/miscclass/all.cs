namespace GARDERO.miscclass
{
    /// <summary>
    /// Program-wide values.
    /// </summary>
    class all
    {
        /// <summary>
        /// Tasks that run without a licence code, the free limit that label_countrw names.
        /// </summary>
        public int default_rws = 2;
    }
}
