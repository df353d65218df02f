/*
 * Company entries and their counters. A CompanyInfo carries code, VAT code, tax code and
 * description attributes, an optional custom extension and Counter children, and
 * CompanyCounterSetter appends CompanyCounter objects to its Items. Empty text fields are replaced
 * with the '?' marker, so those three attributes are always present.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using BelriVel.StatInfo.Fwk;

namespace BelriVel.StatInfo
{
    /// <summary>
    /// Definisce le informazioni statistiche relative alle aziende configurate nel database.
    /// </summary>
    [XmlType("Company")]
    public class CompanyInfo : SerializableList<CompanyCounter>
    {
        /// <summary>
        /// Serializer constructor. Code is left null, so a company built this way writes no Code
        /// attribute until one is assigned.
        /// </summary>
        public CompanyInfo()
        {
            VatCode = StatisticalErpData.StatEmptyValue;
            TaxCode = StatisticalErpData.StatEmptyValue;
            Description = StatisticalErpData.StatEmptyValue;
            Items = new List<CompanyCounter>();
        } 

        public CompanyInfo(string code, string vatCode, string taxCode, string description, CustomExtension companyCustom)
        {
            Code = code;
            // Null and empty inputs both become '?', so a vatCode of "" gives PartitaIva="?". Code
            // gets no such treatment and is stored exactly as passed.
            VatCode = !String.IsNullOrEmpty(vatCode) ? vatCode : StatisticalErpData.StatEmptyValue;
            TaxCode = !String.IsNullOrEmpty(taxCode) ? taxCode : StatisticalErpData.StatEmptyValue;
            Description = !String.IsNullOrEmpty(description) ? description : StatisticalErpData.StatEmptyValue;
            // May be null, in which case no Custom element is written for the company.
            Custom = companyCustom;
            Items = new List<CompanyCounter>();
        }

        #region Proprietà

        /// <summary>
        /// Each CompanyCounter is written as a Counter element directly under Company.
        /// </summary>
        [XmlElement("Counter")]
        public override List<CompanyCounter> Items
        {
            get;
            set;
        }

        /// <summary>
        /// Codice azienda univoco.
        /// </summary>
        [XmlAttribute("Code")]
        public string Code { get; set; }

        /// <summary>
        /// Partita Iva.
        /// </summary>
        [XmlAttribute("PartitaIva")]
        public string VatCode { get; set; }

        /// <summary>
        /// Codice Fiscale.
        /// </summary>
        [XmlAttribute("CodiceFiscale")]
        public string TaxCode { get; set; }

        /// <summary>
        /// Descrizione azienda.
        /// </summary>
        [XmlAttribute("Description")]
        public string Description { get; set; }

        public CustomExtension Custom { get; set; } 
        #endregion

    }

    /// <summary>
    /// Definisce i singoli contatori statistici a livello di azienda.
    /// </summary>
    public class CompanyCounter
    {
        /// <summary>
        /// Serializer constructor, which leaves the id and the count at 0.
        /// </summary>
        public CompanyCounter()
        {
        }
        public CompanyCounter(int counterId, long counterCount)
            : this()
        {
            CounterId = counterId;
            // The count is a long, unlike the int in GenericCounter, so company counters can hold
            // values beyond the int range.
            CounterCount = counterCount;
        }

        /// <summary>
        /// Identificativo del contatore.
        /// </summary>
        [XmlAttribute("Id")]
        public int CounterId { get; set; }

        /// <summary>
        /// Valore del contatore statistico.
        /// </summary>
        [XmlAttribute("Count")]
        public long CounterCount { get; set; }

        /// <summary>
        /// Null by default, so a counter normally writes only its Id and Count attributes.
        /// </summary>
        public CustomExtension Custom { get; set; } 
    }
}
