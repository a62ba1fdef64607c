/*
 * Stand-in for Ratedll.dll (the native rating engine that Quatalix/Rates/RateDll.cs imports):
 * a plain engine that prices from its own inputs, written from the program's callers.
 * Units as the callers use them: weight in tenths of an ounce, sizes in hundredths of an inch,
 * postage and fees in mils (thousandths of a dollar), declared values and maximum insurance in
 * cents. Results: 0 = ok, negative = the error constants of RateDll.cs.
 * The country file (country.dat, loaded by LoadCountryFileAtPath) is the country XML that 001's
 * plist/Dictionary/Country classes describe: <plist version=".."><dict><item>
 * <CountryName>..</CountryName><CountryCode>..</CountryCode> ...</item>...</dict></plist>, where an
 * item may also carry <CountryRateName>, <CountryZIPCode> and any CountryInfoClass field by name
 * (true/false or a number); a field left out takes the default below.
 * The rate, zone and alias files (Register and Load functions) are only recorded.
 * Also exports LoadLibrary/GetProcAddress/FreeLibrary for the kernel32 imports (dlopen/dlsym).
 */
#define _GNU_SOURCE
#include <ctype.h>
#include <dlfcn.h>
#include <stddef.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

#define EXPORT __attribute__((visibility("default")))

enum { NO_ERRORS = 0, COUNTRY_NOT_FOUND = -1, COUNTRY_NO_SERVICE = -2, EXCEEDS_SERVICE_WEIGHT = -3,
       INVALID_ZONE = -4, RATES_NOTINITIALIZED = -6, INVALID_SERVICECLASS = -7,
       NO_VALID_COUNTRY_FILE = -8, INVALID_SERVICE = -10, FAIL_READ = -13, FAIL_DOWNLOAD = -14 };

/* CountryInfoClass, field for field in the same order (bool as 4-byte BOOL), with defaults. */
#define COUNTRY_FIELDS(X) \
    X(FCMIAvailable, 1) X(PMIAvailable, 1) X(EMIAvailable, 1) X(GXGAvailable, 1) \
    X(EGSAvailable, 0) X(EGSSSAvailable, 0) X(GPEAvailable, 0) X(GPEFlatsAvailable, 0) \
    X(GPSSEAvailable, 0) X(GPSSEFlatsAvailable, 0) X(GPPAvailable, 0) X(GPSSPAvailable, 0) \
    X(PMIInsurance, 1) X(EMIInsuranceAvailable, 1) X(EGSInsuranceAvailable, 0) \
    X(EGSSSInsuranceAvailable, 0) X(GPEInsurance, 0) X(GPSSEInsurance, 0) X(GPPInsurance, 0) \
    X(GPSSPInsurance, 0) X(EGSDDPSupported, 0) X(EGSDDUSupported, 0) \
    X(PMIInsuranceMaxValue, 5000) X(EMIInsuranceMaxValue, 5000) X(EGSInsuranceMaxValue, 0) \
    X(EGSSSInsuranceMaxValue, 0) X(GPEInsuranceMaxValue, 0) X(GPSSEInsuranceMaxValue, 0) \
    X(GPPInsuranceMaxValue, 0) X(GPSSPInsuranceMaxValue, 0) X(GXGMaxDeclaredValue, 5000) \
    X(EGSMaxLength, 42) X(EGSMaxLPlusGirth, 79) X(EGSSSMaxLength, 42) X(EGSSSMaxLPlusGirth, 79) \
    X(GPEMaxLength, 42) X(GPEMaxLengthPlusGirth, 79) X(GPSSEMaxLength, 42) \
    X(GPSSEMaxLengthPlusGirth, 79) X(GPPMaxLength, 42) X(GPPMaxLengthPlusGirth, 79) \
    X(GPSSPMaxLength, 42) X(GPSSPMaxLengthPlusGirth, 79)

typedef struct {
#define F(n, d) int n;
    COUNTRY_FIELDS(F)
#undef F
} CountryInfo;

static const struct { const char *name; size_t off; int def; } fields[] = {
#define F(n, d) { #n, offsetof(CountryInfo, n), d },
    COUNTRY_FIELDS(F)
#undef F
};

typedef struct { char name[128], code[8], ratename[128], zip[32]; CountryInfo info; } Country;

/* RateDllRateFile (RateDll.DownloadRateFiles), the same order as the C# struct. */
typedef struct { const char *Desc, *URL, *Hash, *FileName, *LocalFile, *StartDate, *EndDate; int bRateShop; } RateFile;

static int initialized, rate_table = 25, list_pos;
static Country *countries;
static int ncountries;
static char banned_emi[1024], banned_pmi[1024], banned_fcmi[1024], banned_ins[1024];
static char recorded[128][512];
static int nrecorded;

/* Rate tables of RateDll.cs (JAN2006_RATES = 4 ... JUN2019_RATES = 25) with their start dates: the
   dates of RateDll's PostageRate* fields; a table it gives no date for starts on the 1st of its month. */
static const int tables[][4] = {
    {4, 2006, 1, 1}, {5, 2007, 5, 1}, {6, 2008, 3, 1}, {7, 2008, 5, 1}, {8, 2009, 1, 1},
    {9, 2009, 5, 1}, {10, 2010, 1, 3}, {11, 2011, 1, 2}, {12, 2011, 4, 17}, {13, 2012, 1, 22},
    {14, 2013, 1, 27}, {15, 2013, 7, 1}, {16, 2014, 1, 26}, {17, 2014, 9, 7}, {18, 2015, 5, 31},
    {19, 2016, 1, 17}, {20, 2016, 4, 1}, {21, 2016, 8, 1}, {22, 2017, 1, 22}, {23, 2018, 1, 21},
    {24, 2019, 1, 27}, {25, 2019, 6, 23} };
#define NTABLES ((int)(sizeof tables / sizeof tables[0]))

static void put(char *dst, const char *src, size_t max)
{
    if (dst) snprintf(dst, max, "%s", src ? src : "");
}

/* "MM/dd/yyyy" (any separators) to the rate table in force on that date; -1 if it does not parse. */
static int table_for_date(const char *s)
{
    int v[3], n = 0, m, d, y, i, t = -1;
    char *end;
    for (; s && *s && n < 3; s = end) {   /* month, day and year, whatever stands between them */
        while (*s && !isdigit((unsigned char)*s)) s++;
        if (!*s) break;
        v[n++] = (int)strtol(s, &end, 10);
    }
    if (n < 3 || (m = v[0]) < 1 || m > 12 || (d = v[1]) < 1 || d > 31) return -1;
    y = v[2];
    for (i = 0; i < NTABLES; i++)
        if (y * 10000 + m * 100 + d >= tables[i][1] * 10000 + tables[i][2] * 100 + tables[i][3])
            t = tables[i][0];
    return t < 0 ? tables[0][0] : t;
}

/* Final amount: later tables cost more (2% a table), commercial levels get a discount, whole cents. */
static int finish(int mils, const char *postmark, int level)
{
    int t = table_for_date(postmark);
    long p = mils;
    if (t < 0) t = rate_table;
    p = p * (100 - 2 * (25 - t)) / 100;
    p = p * (100 - (level <= 0 ? 0 : level == 1 ? 8 : 12)) / 100;
    return (int)((p + 5) / 10 * 10);
}

static Country *find_country(const char *s)
{
    int i;
    char key[128];
    size_t n;
    if (!s) return NULL;
    while (isspace((unsigned char)*s)) s++;
    put(key, s, sizeof key);
    for (n = strlen(key); n > 0 && isspace((unsigned char)key[n - 1]); n--) key[n - 1] = 0;
    for (i = 0; i < ncountries; i++)
        if (!strcasecmp(countries[i].name, key) || !strcasecmp(countries[i].code, key) || !strcasecmp(countries[i].ratename, key))
            return &countries[i];
    return NULL;
}

static int banned(const char *list, const Country *c)
{
    return c && c->code[0] && strstr(list, c->code) != NULL;
}

/* ---- domestic prices: amount = base + zone*zstep + (units-1)*(ustep + zone*uzstep) ---- */
typedef struct { int cls, unit, base, zstep, ustep, uzstep, max; } Row;
static const Row domestic[] = {
    {1, 10, 3000, 80, 180, 10, 159},          /* First-Class parcels, by the ounce, up to 15.9 oz */
    {2, 160, 6700, 450, 900, 300, 11200},     /* Priority, by the pound, up to 70 lb */
    {3, 160, 23000, 900, 1800, 500, 11200},   /* Express */
    {43, 160, 6200, 420, 700, 250, 11200},    /* Parcel Select */
    {45, 160, 7200, 500, 800, 280, 11200},    /* Standard Post / Retail Ground */
    {23, 160, 2800, 120, 300, 60, 2400},      /* Bound Printed Matter, up to 15 lb */
    {24, 160, 2750, 0, 520, 0, 11200},        /* Media */
    {25, 160, 2620, 0, 490, 0, 11200},        /* Library */
    {44, 560, 5500, 0, 0, 0, 560},            /* Critical, up to 3.5 lb */
    {46, 560, 6300, 0, 0, 0, 560},            /* Critical with signature */
    {48, 160, 5000, 0, 300, 0, 4000} };       /* Metro Post, up to 25 lb */
static const Row fc_letter = {1, 10, 550, 0, 150, 0, 35}, fc_card = {1, 35, 350, 0, 0, 0, 35},
                 fc_flat = {1, 10, 1000, 0, 200, 0, 130};

/* ---- international: amount = base + zone*zstep + (units-1)*ustep ---- */
static const Row intl[] = {
    {42, 10, 9500, 0, 450, 0, 640},           /* First-Class Mail International packages, up to 4 lb */
    {56, 10, 9500, 0, 450, 0, 640},
    {30, 160, 30000, 0, 3500, 0, 10560},      /* Priority (GPM), up to 66 lb */
    {28, 160, 45000, 0, 4500, 0, 10560},      /* Express (GEM) */
    {29, 160, 70000, 0, 5000, 0, 11200},      /* GXG */
    {50, 160, 25000, 500, 3000, 0, 11200}, {53, 160, 25000, 500, 3000, 0, 11200},
    {51, 160, 26000, 0, 3200, 0, 11200}, {54, 160, 26000, 0, 3200, 0, 11200},
    {52, 160, 24000, 0, 2800, 0, 11200}, {55, 160, 24000, 0, 2800, 0, 11200},
    {35, 160, 20000, 0, 1700, 0, 11200}, {36, 160, 20000, 0, 1700, 0, 11200},
    {38, 160, 15000, 0, 1200, 0, 11200}, {39, 160, 15000, 0, 1200, 0, 11200},
    {47, 10, 7000, 0, 300, 0, 704}, {49, 10, 7000, 0, 300, 0, 704} };
static const Row fci_letter = {42, 10, 1150, 0, 210, 0, 35}, fci_flat = {42, 10, 2400, 0, 400, 0, 150};

static const Row *find_row(const Row *rows, int n, int cls)
{
    int i;
    for (i = 0; i < n; i++) if (rows[i].cls == cls) return &rows[i];
    return NULL;
}
#define DOMESTIC(c) find_row(domestic, (int)(sizeof domestic / sizeof domestic[0]), c)
#define INTL(c) find_row(intl, (int)(sizeof intl / sizeof intl[0]), c)

static int row_price(const Row *r, int weight, int zone)
{
    int units = (weight + r->unit - 1) / r->unit;
    if (units < 1) units = 1;
    return r->base + zone * r->zstep + (units - 1) * (r->ustep + zone * r->uzstep);
}

/* Flat-rate and regional shapes: {shape, Priority price, Express price}; regional adds zone*step. */
static const int flat_rates[][3] = {
    {5, 7350, 25500}, {10, 8000, 26000}, {11, 7650, 25700}, {14, 7350, 25500}, {15, 7350, 25500},
    {16, 7350, 25500}, {17, 7350, 25500}, {9, 7900, 0}, {18, 7900, 0}, {6, 13650, 26500}, {19, 13650, 0},
    {8, 18900, 0}, {12, 7900, 0}, {13, 8600, 0}, {21, 14000, 0} };

static int flat_rate(int cls, int shape, int zone)
{
    int i;
    for (i = 0; i < (int)(sizeof flat_rates / sizeof flat_rates[0]); i++)
        if (flat_rates[i][0] == shape) {
            int p = cls == 2 ? flat_rates[i][1] : cls == 3 ? flat_rates[i][2] : 0;
            if (p && (shape == 12 || shape == 13 || shape == 21)) p += zone * (shape == 12 ? 250 : shape == 13 ? 400 : 500);
            return p;
        }
    return 0;
}

static int fail(char *msg, const char *text, int code)
{
    put(msg, text, 256);
    return code;
}

static void sort3(int *l, int *w, int *h)
{
    int a[3] = {*l, *w, *h}, i, j, t;
    for (i = 0; i < 2; i++) for (j = i + 1; j < 3; j++) if (a[j] > a[i]) { t = a[i]; a[i] = a[j]; a[j] = t; }
    *l = a[0]; *w = a[1]; *h = a[2];
}

EXPORT int InitializeRE2015(void)
{
    initialized = 1;
    rate_table = tables[NTABLES - 1][0];
    return NO_ERRORS;
}

EXPORT int SetRateVersion2015(const char *postmarkDate)
{
    int t;
    if (!initialized) return RATES_NOTINITIALIZED;
    if ((t = table_for_date(postmarkDate)) < 0) return FAIL_READ;
    rate_table = t;
    return NO_ERRORS;
}

EXPORT void ResetAllRateTablesToDefaults(void)
{
    nrecorded = 0;
    rate_table = tables[NTABLES - 1][0];
}

EXPORT int GetRateVersion(int *version, int *iRateTable, char *effectiveDate, char *expireDate)
{
    int i;
    char buf[16] = "";
    if (!initialized) return RATES_NOTINITIALIZED;
    *version = 2015;
    *iRateTable = rate_table;
    for (i = 0; i < NTABLES; i++)
        if (tables[i][0] == rate_table) {
            snprintf(buf, sizeof buf, "%02d/%02d/%04d", tables[i][2], tables[i][3], tables[i][1]);
            put(effectiveDate, buf, 11);
            buf[0] = 0;
            if (i + 1 < NTABLES) snprintf(buf, sizeof buf, "%02d/%02d/%04d", tables[i + 1][2], tables[i + 1][3], tables[i + 1][1]);
            put(expireDate, buf, 11);
        }
    return NO_ERRORS;
}

EXPORT int GetDomesticRate2016(int mailClass, int shape, int zone, int intraBMC, int *weight, int height, int width,
    int length, int *oversize, int *machinable, int *balloon, int *postage, char *stealthText, char *state,
    int emHolidayOrSunday, int *rateClassification, int *cubic, int ddu, int rateShop, int meterType,
    char *postmarkDate, int firstClassRetailRateShop)
{
    const Row *r = DOMESTIC(mailClass);
    int w = *weight, price, dims = height > 0 && width > 0 && length > 0, lg = 0;
    long vol = 0;
    *postage = 0;
    if (!initialized) return fail(stealthText, "Rates not initialized", RATES_NOTINITIALIZED);
    if (mailClass == 1 && (shape == 1 || shape == 7)) r = shape == 7 ? &fc_card : &fc_letter;
    else if (mailClass == 1 && shape == 2) r = &fc_flat;
    if (!r) return fail(stealthText, "Invalid mail class", INVALID_SERVICECLASS);
    if ((r->zstep || r->uzstep) && (zone < 1 || zone > 9))
        return fail(stealthText, "Invalid zone", INVALID_ZONE);
    if (w <= 0 || w > r->max) return fail(stealthText, "Weight exceeds the limit for this mail class", EXCEEDS_SERVICE_WEIGHT);
    if (dims) {
        sort3(&length, &width, &height);
        lg = length + 2 * (width + height);
        vol = (long)length * width * height / 1000000;   /* cubic inches */
        if (lg > 13000 || (lg > 10800 && mailClass != 43 && mailClass != 45))
            return fail(stealthText, "Size exceeds limits", INVALID_SERVICE);
        *oversize = lg > 10800;
        *balloon = lg > 8400 && lg <= 10800 && w < 3200 && (mailClass == 43 || mailClass == 45);
        *machinable = shape == 1 ? !(length > 1150 || width > 612 || height > 25)
                                 : !(length > 2700 || width > 1700 || height > 1700 || w > 5600);
    }
    if ((price = flat_rate(mailClass, shape, zone)) == 0) {
        if (*oversize && (mailClass == 43 || mailClass == 45)) w = 11200;
        else if (*balloon && w < 3200) w = 3200;
        if (dims && (mailClass == 2 || mailClass == 3) && vol > 1728 && (vol + 165) / 166 * 160 > w)
            w = (int)((vol + 165) / 166 * 160);   /* dimensional weight */
        price = row_price(r, w, zone);
        if (!*machinable && (shape == 1 || mailClass == 1 || mailClass == 43 || mailClass == 45))
            price += shape == 1 ? 200 : 3000;
    }
    if (*cubic) {
        int tier = (int)((vol * 10 + 1727) / 1728);
        *cubic = mailClass == 2 && dims && tier >= 1 && tier <= 5 && *weight <= 3200 &&
                 5000 + tier * 500 + zone * (150 + tier * 60) < price;
        if (*cubic) price = 5000 + tier * 500 + zone * (150 + tier * 60);
    }
    if (mailClass == 3 && emHolidayOrSunday) price += 12500;
    *postage = finish(price, postmarkDate, *rateClassification);
    put(stealthText, "", 1);
    return NO_ERRORS;
}

EXPORT int GetDomesticRate2015(int mailClass, int shape, int zone, int intraBMC, int *weight, int height, int width,
    int length, int *oversize, int *machinable, int *balloon, int *postage, char *stealthText, char *state,
    int emHolidayOrSunday, int *rateClassification, int *cubic, int ddu, int rateShop, int meterType, char *postmarkDate)
{
    return GetDomesticRate2016(mailClass, shape, zone, intraBMC, weight, height, width, length, oversize, machinable,
        balloon, postage, stealthText, state, emHolidayOrSunday, rateClassification, cubic, ddu, rateShop, meterType,
        postmarkDate, 0);
}

/* Whether the loaded country offers the international class; the Quatalix global classes also check size. */
static int intl_service(const Country *c, int cls, int shape, int *maxlen, int *maxlg)
{
    const CountryInfo *i = &c->info;
    int flats = shape == 2 || shape == 5;
    *maxlen = 42; *maxlg = 108;
    switch (cls) {
    case 42: case 56: return i->FCMIAvailable && !banned(banned_fcmi, c);
    case 30: return i->PMIAvailable && !banned(banned_pmi, c);
    case 28: return i->EMIAvailable && !banned(banned_emi, c);
    case 29: return i->GXGAvailable;
    case 50: *maxlen = i->EGSMaxLength; *maxlg = i->EGSMaxLPlusGirth; return i->EGSAvailable;
    case 53: *maxlen = i->EGSSSMaxLength; *maxlg = i->EGSSSMaxLPlusGirth; return i->EGSSSAvailable;
    case 51: *maxlen = i->GPEMaxLength; *maxlg = i->GPEMaxLengthPlusGirth; return flats ? i->GPEFlatsAvailable : i->GPEAvailable;
    case 54: *maxlen = i->GPSSEMaxLength; *maxlg = i->GPSSEMaxLengthPlusGirth; return flats ? i->GPSSEFlatsAvailable : i->GPSSEAvailable;
    case 52: *maxlen = i->GPPMaxLength; *maxlg = i->GPPMaxLengthPlusGirth; return i->GPPAvailable;
    case 55: *maxlen = i->GPSSPMaxLength; *maxlg = i->GPSSPMaxLengthPlusGirth; return i->GPSSPAvailable;
    default: return 1;
    }
}

EXPORT int GetIntlRate2018(char *countryName, int mailClass, int shape, int *weight, int height, int width, int length,
    int *machinable, int *rateClassification, int *postage, char *stealthText, int domesticZone, char *intlPostalCode,
    char *zipcode, char *postmarkDate, int documentsOnly)
{
    const Row *r = INTL(mailClass);
    const Country *c;
    int maxlen, maxlg, price, zone = domesticZone > 0 ? domesticZone : 0;
    *postage = 0;
    if (!initialized) return fail(stealthText, "Rates not initialized", RATES_NOTINITIALIZED);
    if (!countries) return fail(stealthText, "No country file", NO_VALID_COUNTRY_FILE);
    if (!(c = find_country(countryName))) return fail(stealthText, "Country not found", COUNTRY_NOT_FOUND);
    if (mailClass == 42 && (shape == 1 || shape == 7)) r = &fci_letter;
    else if (mailClass == 42 && shape == 2) r = &fci_flat;
    if (!r) return fail(stealthText, "Invalid mail class", INVALID_SERVICECLASS);
    if (!intl_service(c, mailClass, shape, &maxlen, &maxlg)) return fail(stealthText, "No service to this country", COUNTRY_NO_SERVICE);
    if ((mailClass == 50 || mailClass == 53) && (!intlPostalCode || !intlPostalCode[0]))
        return fail(stealthText, "A valid postal code is required", INVALID_ZONE);
    if (*weight <= 0 || *weight > r->max) return fail(stealthText, "Weight exceeds the limit for this mail class", EXCEEDS_SERVICE_WEIGHT);
    if (height > 0 && width > 0 && length > 0) {
        sort3(&length, &width, &height);
        if (length > maxlen * 100 || length + 2 * (width + height) > maxlg * 100)
            return fail(stealthText, "Size exceeds limits", INVALID_SERVICE);
        *machinable = !(length > 2700 || width > 1700 || height > 1700);
    }
    price = (mailClass == 30 || mailClass == 28) && flat_rate(mailClass == 30 ? 2 : 3, shape, 0)
          ? 4 * flat_rate(mailClass == 30 ? 2 : 3, shape, 0) : row_price(r, *weight, zone);
    *postage = finish(price, postmarkDate, 0);   /* one price abroad, whatever the commercial level */
    put(stealthText, "", 1);
    return NO_ERRORS;
}

/* ---- optional services: each option bit has its fee; a mask costs the sum of its bits ---- */
static int steps(int cents, int per) { return cents <= 0 ? 0 : (cents + per - 1) / per; }

static int option_fee(unsigned bit, int value, int freeThreshold)
{
    int insured = value - (freeThreshold > 0 ? freeThreshold : 0);
    switch (bit) {
    case 0x1: return 13750 + steps(value, 100000) * 1000;                          /* registered */
    case 0x2: return insured <= 0 ? 0 : 2450 + steps(insured - 5000, 10000) * 1050;   /* insured */
    case 0x4: return 3500;        case 0x8: return 5250;       case 0x40: return 1500;
    case 0x80: return 2850;       case 0x100: return 1550;     case 0x200: return 850;
    case 0x800: return value <= 5000 ? 7650 : 9150 + (steps(value, 10000) - 1) * 1500; /* COD */
    case 0x2000: return 2750;     case 0x4000: return 1700;    case 0x8000: return 12500;
    case 0x10000: return 0;       case 0x20000: return 6300;   case 0x40000: return 6550;
    case 0x80000: return 0;       case 0x100000: return 5000;  case 0x200000: return 1000;
    case 0x400000: return 1500;   case 0x800000: return 1000;  case 0x1000000: return 0;
    case 0x10000000: case 0x20000000: case 0x40000000: return 12500;
    default: return 0;
    }
}

static int options_fee(unsigned mask, int value, int freeThreshold)
{
    int sum = 0;
    unsigned bit;
    for (bit = 1; bit && bit <= mask; bit <<= 1)
        if (mask & bit) sum += option_fee(bit, value, freeThreshold);
    return sum;
}

EXPORT int GetOptionalServiceRate2015(unsigned option, int postageClass, int declaredValue, char *countryName,
    int rateClassification, int freeInsuranceThreshold, int zone, int weightmilOz, char *postmarkDate)
{
    if (!initialized) return RATES_NOTINITIALIZED;
    return finish(options_fee(option, declaredValue, freeInsuranceThreshold), postmarkDate, 0);
}

EXPORT int GetOptionalServiceRate(unsigned option, int postageClass, int declaredValue, char *countryName)
{
    return GetOptionalServiceRate2015(option, postageClass, declaredValue, countryName, 0, 0, 0, 0, NULL);
}

EXPORT int GetOptionalServiceFee2015(unsigned *options, int postageClass, int declaredValue, char *countryName,
    int *amountInMils, int rateClassification, int freeInsuranceThreshold, int zone, int weightmilOz, char *postmarkDate)
{
    *amountInMils = 0;
    if (!initialized) return RATES_NOTINITIALIZED;
    *amountInMils = finish(options_fee(*options, declaredValue, freeInsuranceThreshold), postmarkDate, 0);
    return NO_ERRORS;
}

static int domestic_class(int cls) { return DOMESTIC(cls) != NULL; }

EXPORT unsigned char GetOptionalServiceAvailability2017(unsigned option, int postageClass, int shape, char *countryName,
    char *postmarkDate, char *printDate)
{
    const Country *c;
    if (domestic_class(postageClass))
        return !(option & (0x8000 | 0x100000 | 0x10000000 | 0x20000000 | 0x40000000)) || postageClass == 3;
    if (!INTL(postageClass) || !(c = find_country(countryName))) return 0;
    switch (option) {
    case 0x1: return postageClass == 42;                                          /* registered */
    case 0x2: return (postageClass == 30 && c->info.PMIInsurance) || (postageClass == 28 && c->info.EMIInsuranceAvailable);
    case 0x40: case 0x80: return postageClass == 42 || postageClass == 30;         /* certificate, return receipt */
    default: return 0;
    }
}

EXPORT int GetMaxUSPSInsurance2017(int postageClass, char *countryName, int classification, char *postmarkDate,
    char *printDate, int shape, int documentsOnly)
{
    const Country *c;
    if (domestic_class(postageClass)) return 500000;
    if (!INTL(postageClass)) return INVALID_SERVICECLASS;
    if (!(c = find_country(countryName))) return COUNTRY_NOT_FOUND;
    if (postageClass == 30) return c->info.PMIInsurance ? c->info.PMIInsuranceMaxValue * 100 : 0;
    if (postageClass == 28) return c->info.EMIInsuranceAvailable ? c->info.EMIInsuranceMaxValue * 100 : 0;
    if (postageClass == 29) return c->info.GXGMaxDeclaredValue * 100;
    return 0;
}

EXPORT int GetMaxQuatalixInsurance2018(int accountLevel, int chartID, char *postmarkDate)
{
    return 1000000;
}

EXPORT int GetQuatalixInsuranceFee2018(int mailClass, int declaredValue, int accountLevel, int tracking, int apo,
    char *countryName, char *postmarkDate, int chartID)
{
    const Country *c = find_country(countryName);
    int intl = c && strcasecmp(c->code, "US");
    if (!initialized) return RATES_NOTINITIALIZED;
    if (declaredValue <= 0 || declaredValue > GetMaxQuatalixInsurance2018(accountLevel, chartID, postmarkDate) || banned(banned_ins, c))
        return 0;
    return finish(steps(declaredValue, 10000) * (intl ? 1500 : apo ? 1150 : tracking ? 750 : 1150), postmarkDate, 0);
}

EXPORT int GetRateWeights2019(int mailClass, int shape, int machinable, char *country, int *weights, int *num,
    int rateClassification, char *postmarkDate, int documentsOnly)
{
    const Row *r = DOMESTIC(mailClass) ? DOMESTIC(mailClass) : INTL(mailClass);
    int n = 0, cap = *num, w;
    if (!initialized) return RATES_NOTINITIALIZED;
    if (!r) return INVALID_SERVICECLASS;
    for (w = r->unit; w <= r->max && (cap <= 0 || n < cap); w += r->unit) weights[n++] = w;
    *num = n;
    return NO_ERRORS;
}

/* ---- country file ---- */
static int tag(const char *s, const char *e, const char *name, char *out, size_t max)
{
    char open[64];
    const char *p, *q;
    size_t n = 0;
    snprintf(open, sizeof open, "<%s>", name);
    if (!(p = strstr(s, open)) || p >= e) return 0;
    p += strlen(open);
    for (q = p; q < e && *q != '<' && n + 1 < max; q++) {
        static const char *ent[][2] = {{"&amp;", "&"}, {"&lt;", "<"}, {"&gt;", ">"}, {"&apos;", "'"}, {"&quot;", "\""}};
        int k, hit = 0;
        for (k = 0; k < 5 && !hit; k++)
            if (!strncmp(q, ent[k][0], strlen(ent[k][0]))) { out[n++] = ent[k][1][0]; q += strlen(ent[k][0]) - 1; hit = 1; }
        if (!hit) out[n++] = *q;
    }
    out[n] = 0;
    while (n > 0 && isspace((unsigned char)out[n - 1])) out[--n] = 0;
    while (isspace((unsigned char)out[0])) memmove(out, out + 1, n--);
    return 1;
}

/* The program names its files in Windows form; here a backslash is a folder separator. */
static FILE *open_file(const char *path)
{
    char local[4096];
    size_t i;
    if (!path || !*path) return NULL;
    for (i = 0; path[i] && i < sizeof local - 1; i++) local[i] = path[i] == '\\' ? '/' : path[i];
    local[i] = 0;
    return fopen(local, "rb");
}

static char *read_file(const char *path)
{
    FILE *f = open_file(path);
    char *buf = NULL;
    long n;
    if (!f) return NULL;
    if (fseek(f, 0, SEEK_END) == 0 && (n = ftell(f)) >= 0 && fseek(f, 0, SEEK_SET) == 0 && (buf = malloc(n + 1))) {
        if (fread(buf, 1, n, f) != (size_t)n) { free(buf); buf = NULL; }
        else buf[n] = 0;
    }
    fclose(f);
    return buf;
}

static int record(const char *path)
{
    FILE *f = open_file(path);
    if (!f) return 0;
    fclose(f);
    if (nrecorded < 128) put(recorded[nrecorded++], path, sizeof recorded[0]);
    return 1;
}

EXPORT unsigned char LoadCountryFileAtPath(char *filePath)
{
    char *text = read_file(filePath), *p, *e, v[64];
    Country *list = NULL;
    int n = 0, k;
    if (!text) return 0;
    for (p = text; (p = strstr(p, "<item>")) && (e = strstr(p, "</item>")); p = e) {
        Country c;
        memset(&c, 0, sizeof c);
        if (!tag(p, e, "CountryName", c.name, sizeof c.name) || !tag(p, e, "CountryCode", c.code, sizeof c.code)) continue;
        if (!tag(p, e, "CountryRateName", c.ratename, sizeof c.ratename)) put(c.ratename, c.name, sizeof c.ratename);
        tag(p, e, "CountryZIPCode", c.zip, sizeof c.zip);
        for (k = 0; k < (int)(sizeof fields / sizeof fields[0]); k++)
            *(int *)((char *)&c.info + fields[k].off) = !tag(p, e, fields[k].name, v, sizeof v) ? fields[k].def
                : !strcasecmp(v, "true") ? 1 : !strcasecmp(v, "false") ? 0 : atoi(v);
        list = realloc(list, (n + 1) * sizeof *list);
        list[n++] = c;
    }
    free(text);
    if (!n) return 0;
    free(countries);
    countries = list;
    ncountries = n;
    list_pos = 0;
    return 1;
}

EXPORT int GetCountryList(char *countryName, char *countryCode, char *countryZIPCode)
{
    if (!countries) return NO_VALID_COUNTRY_FILE;
    if (list_pos >= ncountries) { list_pos = 0; return 1; }   /* end of the list */
    put(countryName, countries[list_pos].name, 128);
    put(countryCode, countries[list_pos].code, 8);
    put(countryZIPCode, countries[list_pos].zip, 32);
    list_pos++;
    return NO_ERRORS;
}

EXPORT void *GetCountryInfoForCountryName(char *countryName)
{
    Country *c = find_country(countryName);
    return c ? &c->info : NULL;
}

EXPORT int GetCountryInfo(char *countryName, char *countryCode, char *countryRateName, char *countryZIPCode)
{
    const Country *c;
    if (!countries) return NO_VALID_COUNTRY_FILE;
    if (!(c = find_country(countryName))) return COUNTRY_NOT_FOUND;
    put(countryName, c->name, 128);
    put(countryCode, c->code, 8);
    put(countryRateName, c->ratename, 128);
    put(countryZIPCode, c->zip, 32);
    return NO_ERRORS;
}

EXPORT void RegisterBannedCountryEMI(char *list) { put(banned_emi, list, sizeof banned_emi); }
EXPORT void RegisterBannedCountryPMI(char *list) { put(banned_pmi, list, sizeof banned_pmi); }
EXPORT void RegisterBannedCountryFCMI(char *list) { put(banned_fcmi, list, sizeof banned_fcmi); }
EXPORT void RegisterBannedCountryQuatalixInsurance(char *list) { put(banned_ins, list, sizeof banned_ins); }

EXPORT unsigned char RegisterRateFileAtPath2015(char *filePath, char *startDate, char *endDate)
{
    return table_for_date(startDate) >= 0 && table_for_date(endDate) >= 0 && record(filePath);
}

EXPORT unsigned char RegisterRateFileAtPath(char *path) { return record(path); }
EXPORT unsigned char LoadEGSCountryFileAtPath(char *filePath) { return record(filePath); }
EXPORT unsigned char LoadCountryAliasFileAtPath(char *filePath) { return record(filePath); }
EXPORT unsigned char LoadIntlZoneFileAtPath(char *filePath) { return record(filePath); }

/* No network here: a "download" succeeds only for a file already at its place, which is then registered. */
EXPORT int DownloadRateFiles(RateFile *rateFiles, int numOfRateFiles, char *path)
{
    char full[1024];
    int i;
    for (i = 0; i < numOfRateFiles; i++) {
        snprintf(full, sizeof full, "%s/%s", path ? path : ".", rateFiles[i].FileName ? rateFiles[i].FileName : "");
        if (!RegisterRateFileAtPath2015(full, (char *)rateFiles[i].StartDate, (char *)rateFiles[i].EndDate)) return FAIL_DOWNLOAD;
    }
    return NO_ERRORS;
}

EXPORT int DownloadRateFilesEcho(RateFile *rateFiles, char *url, char *hash, char *fileName)
{
    return RegisterRateFileAtPath2015(fileName, (char *)rateFiles[0].StartDate, (char *)rateFiles[0].EndDate) ? NO_ERRORS : FAIL_DOWNLOAD;
}

EXPORT int DownloadIntlZoneChartFile(char *path, char *server)
{
    return record(path) ? NO_ERRORS : FAIL_DOWNLOAD;
}

/* MPZIP.DAT: the ZIP codes Metro Post serves (the first 5 digits of each number in the file).
   Returns 5 when the file can't be read, else 1 for the origin and 2 for the destination outside. */
static int zip_listed(const char *text, const char *zip)
{
    const char *p = text;
    if (!zip || strlen(zip) < 5) return 0;
    while (*p) {
        while (*p && !isdigit((unsigned char)*p)) p++;
        if (strspn(p, "0123456789") >= 5 && !strncmp(p, zip, 5)) return 1;
        while (isdigit((unsigned char)*p)) p++;
    }
    return 0;
}

EXPORT int ValidMetroPostZIPs(char *filePath, char *zipTo, char *zipFrom)
{
    char *text = read_file(filePath);
    int r;
    if (!text) return 5;
    r = (zip_listed(text, zipFrom) ? 0 : 1) | (zip_listed(text, zipTo) ? 0 : 2);
    free(text);
    return r;
}

/* ---- kernel32 stand-ins ---- */
EXPORT void *LoadLibrary(const char *name)
{
    Dl_info self;
    if (name && !strcasecmp(strrchr(name, '/') ? strrchr(name, '/') + 1 : name, "Ratedll.dll") &&
        dladdr((void *)InitializeRE2015, &self))
        return dlopen(self.dli_fname, RTLD_NOW);
    return name ? dlopen(name, RTLD_NOW) : NULL;
}

EXPORT void *GetProcAddress(void *module, const char *procName)
{
    return module && procName ? dlsym(module, procName) : NULL;
}

EXPORT int FreeLibrary(void *module)
{
    return module && dlclose(module) == 0;
}
