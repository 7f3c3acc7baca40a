namespace Fensatix.Core.DTO.Imaging
{
    /// <summary>
    /// One imaging item within a prescription, with the report produced for it.
    /// </summary>
    public interface IImaginPrescriptionLine
    {
        /// <summary>
        /// Gets or sets the prescribed imaging.
        /// </summary>
        public string Imaging { get; set; }

        /// <summary>
        /// The report written once the imaging is performed.
        /// </summary>
        public IImagingReport Report { get; set; }
    }
}
