/*
 * STAND-IN for the ERP's native library SPWTHD32, which can't be had here. It reads the
 * installation and its companies from text files in the current directory instead of the ERP's
 * data files: inst.dat for ReadInstFile and company<index>.dat for ReadCompanyData, one
 * "field=value" a line, with the field named as in BELRITOR's C# records (and, in company files,
 * "cust.", "comp.", "regi." or "peri." before it). It fills the packed records exactly as the C#
 * structs lay them out (Pack = 1): text one byte a char, padded with spaces; UInt32 as numbers
 * (-1 and -99 for the two marker values); byte flags as their one character. A field the file
 * doesn't name keeps the value the caller put in the block. Build: gcc -shared -fPIC -o
 * libSPWTHD32.so spwthd32.c
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <stdint.h>

typedef struct
{
    const char *name;
    int offset;
    char kind; /* 'C' text, 'U' UInt32, 'B' byte */
    int size;
} Field;

static const Field inst_fields[] = {
    { "actkey", 0, 'C', 38 },
    { "codiceProdotto", 38, 'C', 6 },
    { "matricolaProdotto", 44, 'C', 7 },
    { "prodotto", 51, 'C', 7 },
    { "release", 58, 'C', 8 },
    { "parivaActkey", 66, 'C', 11 },
    { "numeroAziende", 77, 'U', 4 },
    { "moduliAttivati", 81, 'U', 4 },
    { "numeroUtenti", 85, 'U', 4 },
    { "versioneSQL", 89, 'C', 200 },
    { "versioneSO", 289, 'C', 2 },
    { "versioneTerminal", 291, 'C', 2 },
    { "databaseComune", 293, 'C', 2 },
    { "personalizzazioniVBA", 295, 'U', 4 },
    { "personalizzazioniSDK", 299, 'U', 4 },
    { "personalizzazioniSorgente", 303, 'U', 4 },
    { "accettazioneInformativa", 307, 'C', 10 },
    { "utenteWindowsAccettazione", 317, 'C', 80 },
    { "computerAccettazione", 397, 'C', 80 },
    { "utenteEsattoAccettazione", 477, 'C', 80 },
    { 0, 0, 0, 0 }
};

static const Field cust_fields[] = {
    { "codazi", 0, 'C', 3 },
    { "ragsoc", 3, 'C', 40 },
    { "pariva", 43, 'C', 16 },
    { "codfis", 59, 'C', 16 },
    { "release", 75, 'C', 8 },
    { "modCOGE", 83, 'B', 1 },
    { "modGEVE", 84, 'B', 1 },
    { "modCOMAG", 85, 'B', 1 },
    { "modSTATIS", 86, 'B', 1 },
    { "modDIBA", 87, 'B', 1 },
    { "modORDIN", 88, 'B', 1 },
    { "modRITENUTE", 89, 'B', 1 },
    { "modCENTRO", 90, 'B', 1 },
    { "modBARCODE", 91, 'B', 1 },
    { "modDETTAGLIO", 92, 'B', 1 },
    { "modINTRA", 93, 'B', 1 },
    { "modPARTITE", 94, 'B', 1 },
    { "modTCCOMM", 95, 'B', 1 },
    { "modTCPROD", 96, 'B', 1 },
    { "modDOCUME", 97, 'B', 1 },
    { "modGESAMM", 98, 'B', 1 },
    { "modLOTTIMAG", 99, 'B', 1 },
    { "modACQUISTI", 100, 'B', 1 },
    { "modDETTOFFLINE", 101, 'B', 1 },
    { "modBEA", 102, 'B', 1 },
    { "modLASER", 103, 'B', 1 },
    { "modPREVENTIVI", 104, 'B', 1 },
    { "modBIATTIVO", 105, 'B', 1 },
    { "modBIPASSIVO", 106, 'B', 1 },
    { "modAPPALTI", 107, 'B', 1 },
    { "modDICH3000E", 108, 'B', 1 },
    { "modASSISTI", 109, 'B', 1 },
    { "modAZIENDA", 110, 'C', 48 },
    { "flgIVAAutotrasportatori", 158, 'B', 1 },
    { "flgRegimeForfettario", 159, 'B', 1 },
    { "flgAgenzieViaggio", 160, 'B', 1 },
    { "flgIntra", 161, 'B', 1 },
    { "flgRitenute", 162, 'B', 1 },
    { "dataUltStampaRegIVAVen", 163, 'U', 4 },
    { "dataUltStampaRegIVAAcq", 167, 'U', 4 },
    { "dataUltStampaRegIVACorScor", 171, 'U', 4 },
    { "dataUltStampaRegIVACorVent", 175, 'U', 4 },
    { "dataUltStampaRegIVAIncFattEsigDiff", 179, 'U', 4 },
    { "dataUltStampaRegIVAPagFattEsigDiff", 183, 'U', 4 },
    { "dataUltStampaRegIVAFatVenEsigDiff", 187, 'U', 4 },
    { "dataUltStampaRegIVAFatAcqEsigDiff", 191, 'U', 4 },
    { "dataUltStampaRegIVASosp", 195, 'U', 4 },
    { "dataUltStampaRegIVAVenSplit", 199, 'U', 4 },
    { "dataUltStampaRegIVACorScorSplit", 203, 'U', 4 },
    { "dataUltStampaLiqIVA", 207, 'U', 4 },
    { "dataUltProgrNumerazIVAVen", 211, 'U', 4 },
    { "dataUltProgrNumerazIVAAcq", 215, 'U', 4 },
    { "dataUltProgrNumerazIVACorScor", 219, 'U', 4 },
    { "dataUltProgrNumerazIVASosp", 223, 'U', 4 },
    { "flgPlafondUtilizzato", 227, 'B', 1 },
    { "dataUltStampaLibroGiorn", 228, 'U', 4 },
    { "numeroClientiPartite", 232, 'U', 4 },
    { "numeroFornitoriPartite", 236, 'U', 4 },
    { "flgPeriodicitaIVA", 240, 'B', 1 },
    { "flgGestMonteAcqUnico", 241, 'B', 1 },
    { "flgProrata", 242, 'B', 1 },
    { "flgContabEffettiDiretta", 243, 'B', 1 },
    { "flgGestDataCompIVA", 244, 'B', 1 },
    { "flgVersIVA4Periodo", 245, 'B', 1 },
    { "flgIVACassaEsigDiff", 246, 'B', 1 },
    { "flgIVASplit", 247, 'B', 1 },
    { "flgNumerazDDTperDep", 248, 'B', 1 },
    { "flgNumerazOrdiniperDep", 249, 'B', 1 },
    { "flgRiepArticFatDiff", 250, 'B', 1 },
    { "flgScorpIVAFineFat", 251, 'B', 1 },
    { "flgGestUltimiPrezziCliFor", 252, 'B', 1 },
    { "flgGestContratti", 253, 'B', 1 },
    { "flgSpeseAcquisto", 254, 'B', 1 },
    { "flgOmaggioSpese", 255, 'B', 1 },
    { "flgConai", 256, 'B', 1 },
    { "flgLotti", 257, 'B', 1 },
    { "flgFatElettronica", 258, 'B', 1 },
    { "numeroClientiPA", 259, 'U', 4 },
    { "numeroClientiB2B", 263, 'U', 4 },
    { "flgGestioneImpegniCli", 267, 'B', 1 },
    { "flgGestioneOrdiniFor", 268, 'B', 1 },
    { "numeroRegistriIVA", 269, 'U', 4 },
    { "dataUltCompattMagazzino", 273, 'U', 4 },
    { "flgUtilizzoBarcode", 277, 'B', 1 },
    { 0, 0, 0, 0 }
};

static const Field comp_fields[] = {
    { "numeroStampePersonalizzate", 0, 'U', 4 },
    { "numeroQueryPersonalizzate", 4, 'U', 4 },
    { "pdcPersonalizzato", 8, 'U', 4 },
    { "numeroLivelliPDC", 12, 'U', 4 },
    { "numeroAssiAnalisiCoGes", 16, 'U', 4 },
    { "numeroCubiBI", 20, 'U', 4 },
    { "numeroCausaliDocPersonalizzate", 24, 'U', 4 },
    { "numeroCausaliPNPersonalizzate", 28, 'U', 4 },
    { "numeroAttivita", 32, 'U', 4 },
    { "numeroProgressiviIVA", 36, 'U', 4 },
    { "numeroProgressiviNonIVA", 40, 'U', 4 },
    { "numeroProgressiviEffetti", 44, 'U', 4 },
    { "numeroDepositiMagazzini", 48, 'U', 4 },
    { "numeroValuteGestite", 52, 'U', 4 },
    { "numeroCodiciIVAPersonalizzati", 56, 'U', 4 },
    { "numeroPuntiVendita", 60, 'U', 4 },
    { "regimeIVA", 64, 'U', 4 },
    { 0, 0, 0, 0 }
};

static const Field regi_fields[] = {
    { "clienti", 0, 'U', 4 },
    { "fornitori", 4, 'U', 4 },
    { "agenti", 8, 'U', 4 },
    { "distintaBase", 12, 'U', 4 },
    { "listini", 16, 'U', 4 },
    { "contratti", 20, 'U', 4 },
    { "articoli", 24, 'U', 4 },
    { "varianti", 28, 'U', 4 },
    { "percipienti", 32, 'U', 4 },
    { "cespiti", 36, 'U', 4 },
    { "clientiSplitPayment", 40, 'U', 4 },
    { "fornitoriSplitPayment", 44, 'U', 4 },
    { "lotti", 48, 'U', 4 },
    { "matricole", 52, 'U', 4 },
    { "commesse", 56, 'U', 4 },
    { "centriCosto", 60, 'U', 4 },
    { "barcode", 64, 'U', 4 },
    { "risorseProduzione", 68, 'U', 4 },
    { "dipendenti", 72, 'U', 4 },
    { "configuratoreArticoli", 76, 'U', 4 },
    { "contributiSpeciali", 80, 'U', 4 },
    { "articoliComposti", 84, 'U', 4 },
    { "statisticheMagazzino", 88, 'U', 4 },
    { "statisticheVendite", 92, 'U', 4 },
    { "statisticheAcquisti", 96, 'U', 4 },
    { 0, 0, 0, 0 }
};

static const Field peri_fields[] = {
    { "primaNota", 0, 'U', 4 },
    { "primaNotaIVA", 4, 'U', 4 },
    { "primaNotaExtracontabile", 8, 'U', 4 },
    { "scontrini", 12, 'U', 4 },
    { "corrispettivi", 16, 'U', 4 },
    { "intra", 20, 'U', 4 },
    { "rateiERiscontri", 24, 'U', 4 },
    { "bilancio", 28, 'U', 4 },
    { "bilancioCEE", 32, 'U', 4 },
    { "rendicontoFinanziario", 36, 'U', 4 },
    { "schedePercipienti", 40, 'U', 4 },
    { "movimentiCespiti", 44, 'U', 4 },
    { "movimentiTesoreria", 48, 'U', 4 },
    { "registriIVA", 52, 'U', 4 },
    { "liquidazioniIVA", 56, 'U', 4 },
    { "plafondUsato", 60, 'U', 4 },
    { "libroContabile", 64, 'U', 4 },
    { "libroInventari", 68, 'U', 4 },
    { "certificazioniUniche", 72, 'U', 4 },
    { "partiteScadenze", 76, 'U', 4 },
    { "distintaEffetti", 80, 'U', 4 },
    { "distintaPagamenti", 84, 'U', 4 },
    { "movimentiMagazzino", 88, 'U', 4 },
    { "inventario", 92, 'U', 4 },
    { "lifoFifo", 96, 'U', 4 },
    { "pickingList", 100, 'U', 4 },
    { "ordiniClienti", 104, 'U', 4 },
    { "ordiniFornitori", 108, 'U', 4 },
    { "preventivi", 112, 'U', 4 },
    { "richiesteAcquisto", 116, 'U', 4 },
    { "ordiniContoLavoro", 120, 'U', 4 },
    { "ddt", 124, 'U', 4 },
    { "fatture", 128, 'U', 4 },
    { "fepa", 132, 'U', 4 },
    { "provvigioni", 136, 'U', 4 },
    { "movimentiCoGesPN", 140, 'U', 4 },
    { "movimentiCoGesCicloAttivo", 144, 'U', 4 },
    { "budget", 148, 'U', 4 },
    { "ordiniLavoro", 152, 'U', 4 },
    { "pianiProduzione", 156, 'U', 4 },
    { "proposteRiordino", 160, 'U', 4 },
    { "appalti", 164, 'U', 4 },
    { "ddtTrasferimento", 168, 'U', 4 },
    { 0, 0, 0, 0 }
};

typedef struct
{
    const char *prefix;
    const Field *fields;
    unsigned char *block;
} Record;

static void set_field(const Field *fields, unsigned char *block, const char *name, const char *value)
{
    for (const Field *f = fields; f->name; f++)
    {
        if (strcmp(f->name, name) != 0)
            continue;
        if (f->kind == 'C')
        {
            size_t len = strlen(value);
            memset(block + f->offset, ' ', f->size);
            memcpy(block + f->offset, value, len < (size_t)f->size ? len : (size_t)f->size);
        }
        else if (f->kind == 'U')
        {
            uint32_t number = (uint32_t)strtoll(value, NULL, 10);
            memcpy(block + f->offset, &number, sizeof number);
        }
        else
            block[f->offset] = (unsigned char)value[0];
        return;
    }
}

/* Reads "field=value" lines of path into the records; 0 when the file isn't there. */
static short read_file(const char *path, Record *records, int count)
{
    char line[1024];
    FILE *file = fopen(path, "r");
    if (!file)
        return 0;
    while (fgets(line, sizeof line, file))
    {
        char *value = strchr(line, '=');
        if (!value)
            continue;
        *value++ = '\0';
        value[strcspn(value, "\r\n")] = '\0';
        for (int i = 0; i < count; i++)
        {
            size_t prefix = strlen(records[i].prefix);
            if (strncmp(line, records[i].prefix, prefix) == 0)
            {
                set_field(records[i].fields, records[i].block, line + prefix, value);
                break;
            }
        }
    }
    fclose(file);
    return 1;
}

short ReadInstFile(unsigned char *inst)
{
    Record records[] = { { "", inst_fields, inst } };
    return read_file("inst.dat", records, 1);
}

short ReadCompanyData(short index, unsigned char *cust, unsigned char *comp, unsigned char *regi, unsigned char *peri)
{
    char path[64];
    Record records[] = {
        { "cust.", cust_fields, cust },
        { "comp.", comp_fields, comp },
        { "regi.", regi_fields, regi },
        { "peri.", peri_fields, peri },
    };
    snprintf(path, sizeof path, "company%d.dat", index);
    return read_file(path, records, 4);
}
