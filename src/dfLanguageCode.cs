/// <summary>
/// Members are mostly two-letter ISO 639-1 codes, and each carries the language name in its
/// summary. None comes first, so it is the default value and stands for no language. The members
/// are ordered roughly by English language name, not by code. Each integer value therefore means
/// only a position in this list. Inserting or removing a member shifts every later value, which
/// matters wherever these values are stored as numbers.
/// </summary>
public enum dfLanguageCode
{

	/// <summary>
	/// Represents a null value for this type
	/// </summary>
	None, 

	/// <summary>
	/// Abkhaz
	/// </summary>
	AB, 
	/// <summary>
	/// Afar
	/// </summary>
	AA, 
	/// <summary>
	/// Afrikaans
	/// </summary>
	AF, 
	/// <summary>
	/// Albanian
	/// </summary>
	SQ, 
	/// <summary>
	/// Amharic
	/// </summary>
	AM, 
	/// <summary>
	/// Arabic
	/// </summary>
	AR, 
	/// <summary>
	/// Aragonese
	/// </summary>
	AN, 
	/// <summary>
	/// Armenian
	/// </summary>
	HY, 
	/// <summary>
	/// Assamese
	/// </summary>
	AS, 
	/// <summary>
	/// Avestan
	/// </summary>
	AE, 
	/// <summary>
	/// Aymara
	/// </summary>
	AY, 
	/// <summary>
	/// Azerbaijani
	/// </summary>
	AZ, 
	/// <summary>
	/// Bashkir
	/// </summary>
	BA, 
	/// <summary>
	/// Basque
	/// </summary>
	EU, 
	/// <summary>
	/// Belarusian
	/// </summary>
	BE, 
	/// <summary>
	/// Bengali
	/// </summary>
	BN, 
	/// <summary>
	/// Bihari
	/// </summary>
	BH, 
	/// <summary>
	/// Bislama
	/// </summary>
	BI, 
	/// <summary>
	/// Bosnian
	/// </summary>
	BS, 
	/// <summary>
	/// Breton
	/// </summary>
	BR, 
	/// <summary>
	/// Bulgarian
	/// </summary>
	BG, 
	/// <summary>
	/// Burmese
	/// </summary>
	MY, 
	/// <summary>
	/// Catalan
	/// </summary>
	CA, 
	/// <summary>
	/// Chamorro
	/// </summary>
	CH, 
	/// <summary>
	/// Chechen
	/// </summary>
	CE, 
	/// <summary>
	/// Chinese
	/// </summary>
	ZH, 
	/// <summary>
	/// Church Slavic
	/// </summary>
	CU, 
	/// <summary>
	/// Chuvash
	/// </summary>
	CV, 
	/// <summary>
	/// Cornish
	/// </summary>
	KW, 
	/// <summary>
	/// Corsican
	/// </summary>
	CO, 
	/// <summary>
	/// Croatian
	/// </summary>
	HR, 
	/// <summary>
	/// Czech
	/// </summary>
	CS, 
	/// <summary>
	/// Danish
	/// </summary>
	DA, 
	/// <summary>
	/// Divehi
	/// </summary>
	DV, 
	/// <summary>
	/// Dutch
	/// </summary>
	NL, 
	/// <summary>
	/// Dzongkha
	/// </summary>
	DZ, 
	/// <summary>
	/// English
	/// </summary>
	EN, 
	/// <summary>
	/// Esperanto
	/// </summary>
	EO, 
	/// <summary>
	/// Estonian
	/// </summary>
	ET, 
	/// <summary>
	/// Faroese
	/// </summary>
	FO, 
	/// <summary>
	/// Fijian
	/// </summary>
	FJ, 
	/// <summary>
	/// Finnish
	/// </summary>
	FI, 
	/// <summary>
	/// French
	/// </summary>
	FR, 
	/// <summary>
	/// Scottish Gaelic
	/// </summary>
	GD, 
	/// <summary>
	/// Galician
	/// </summary>
	GL, 
	/// <summary>
	/// Georgian
	/// </summary>
	KA, 
	/// <summary>
	/// German
	/// </summary>
	DE, 
	/// <summary>
	/// Greek, Modern (1453-)
	/// </summary>
	EL, 
	/// <summary>
	/// Guarani
	/// </summary>
	GN, 
	/// <summary>
	/// Gujarati
	/// </summary>
	GU, 
	/// <summary>
	/// Haitian
	/// </summary>
	HT, 
	/// <summary>
	/// Hausa
	/// </summary>
	HA, 
	/// <summary>
	/// Hebrew
	/// </summary>
	HE, 
	/// <summary>
	/// Herero
	/// </summary>
	HZ, 
	/// <summary>
	/// Hindi
	/// </summary>
	HI, 
	/// <summary>
	/// Hiri Motu
	/// </summary>
	HO, 
	/// <summary>
	/// Hungarian
	/// </summary>
	HU, 
	/// <summary>
	/// Icelandic
	/// </summary>
	IS, 
	/// <summary>
	/// Ido
	/// </summary>
	IO, 
	/// <summary>
	/// Indonesian
	/// </summary>
	ID, 
	/// <summary>
	/// Interlingua
	/// </summary>
	IA, 
	/// <summary>
	/// Interlingue
	/// </summary>
	IE, 
	/// <summary>
	/// Inuktitut
	/// </summary>
	IU, 
	/// <summary>
	/// Inupiaq
	/// </summary>
	IK, 
	/// <summary>
	/// Irish
	/// </summary>
	GA, 
	/// <summary>
	/// Italian
	/// </summary>
	IT, 
	/// <summary>
	/// Japanese
	/// </summary>
	JA, 
	/// <summary>
	/// Javanese
	/// </summary>
	JV, 
	/// <summary>
	/// Greenlandic
	/// </summary>
	KL, 
	/// <summary>
	/// Kannada
	/// </summary>
	KN, 
	/// <summary>
	/// Kashmiri
	/// </summary>
	KS, 
	/// <summary>
	/// Kazakh
	/// </summary>
	KK, 
	/// <summary>
	/// Central Khmer
	/// </summary>
	KM, 
	/// <summary>
	/// Kikuyu
	/// </summary>
	KI, 
	/// <summary>
	/// Kinyarwanda
	/// </summary>
	RW, 
	/// <summary>
	/// Kirghiz
	/// </summary>
	KY, 
	/// <summary>
	/// Komi
	/// </summary>
	KV, 
	/// <summary>
	/// Korean
	/// </summary>
	KO, 
	/// <summary>
	/// Kuanyama
	/// </summary>
	KJ, 
	/// <summary>
	/// Kurdish
	/// </summary>
	KU, 
	/// <summary>
	/// Lao
	/// </summary>
	LO, 
	/// <summary>
	/// Latin
	/// </summary>
	LA, 
	/// <summary>
	/// Latvian
	/// </summary>
	LV, 
	/// <summary>
	/// Limburgan
	/// </summary>
	LI, 
	/// <summary>
	/// Lingala
	/// </summary>
	LN, 
	/// <summary>
	/// Lithuanian
	/// </summary>
	LT, 
	/// <summary>
	/// Luxembourgish
	/// </summary>
	LB, 
	/// <summary>
	/// Macedonian
	/// </summary>
	MK, 
	/// <summary>
	/// Malagasy
	/// </summary>
	MG, 
	/// <summary>
	/// Malay
	/// </summary>
	MS, 
	/// <summary>
	/// Malayalam
	/// </summary>
	ML, 
	/// <summary>
	/// Maltese
	/// </summary>
	MT, 
	/// <summary>
	/// Manx
	/// </summary>
	GV, 
	/// <summary>
	/// Maori
	/// </summary>
	MI, 
	/// <summary>
	/// Marathi
	/// </summary>
	MR, 
	/// <summary>
	/// Marshallese
	/// </summary>
	MH, 
	/// <summary>
	/// Moldavian
	/// </summary>
	MO, 
	/// <summary>
	/// Mongolian
	/// </summary>
	MN, 
	/// <summary>
	/// Nauru
	/// </summary>
	NA, 
	/// <summary>
	/// Navajo
	/// </summary>
	NV, 
	/// <summary>
	/// North Ndebele
	/// </summary>
	ND, 
	/// <summary>
	/// South Ndebele
	/// </summary>
	NR, 
	/// <summary>
	/// Ndonga
	/// </summary>
	NG, 
	/// <summary>
	/// Nepali
	/// </summary>
	NE, 
	/// <summary>
	/// Northern Sami
	/// </summary>
	SE, 
	/// <summary>
	/// Norwegian
	/// </summary>
	NO, 
	/// <summary>
	/// Norwegian Bokmål
	/// </summary>
	NB, 
	/// <summary>
	/// Norwegian Nynorsk
	/// </summary>
	NN, 
	/// <summary>
	/// Chichewa
	/// </summary>
	NY, 
	/// <summary>
	/// Occitan (post 1500)
	/// </summary>
	OC, 
	/// <summary>
	/// Oriya
	/// </summary>
	OR, 
	/// <summary>
	/// Oromo
	/// </summary>
	OM, 
	/// <summary>
	/// Ossetian
	/// </summary>
	OS, 
	/// <summary>
	/// Pali
	/// </summary>
	PI, 
	/// <summary>
	/// Panjabi
	/// </summary>
	PA, 
	/// <summary>
	/// Persian
	/// </summary>
	FA, 
	/// <summary>
	/// Polish
	/// </summary>
	PL, 
	/// <summary>
	/// Portuguese
	/// </summary>
	PT, 
	/// <summary>
	/// Pushto
	/// </summary>
	PS, 
	/// <summary>
	/// Quechua
	/// </summary>
	QU, 
	/// <summary>
	/// Romansh
	/// </summary>
	RM, 
	/// <summary>
	/// Romanian
	/// </summary>
	RO, 
	/// <summary>
	/// Rundi
	/// </summary>
	RN, 
	/// <summary>
	/// Russian
	/// </summary>
	RU, 
	/// <summary>
	/// Samoan
	/// </summary>
	SM, 
	/// <summary>
	/// Sango
	/// </summary>
	SG, 
	/// <summary>
	/// Sanskrit
	/// </summary>
	SA, 
	/// <summary>
	/// Sardinian
	/// </summary>
	SC, 
	/// <summary>
	/// Serbo-Croatian
	/// </summary>
	SH, 
	/// <summary>
	/// Serbian
	/// </summary>
	SR, 
	/// <summary>
	/// Shona
	/// </summary>
	SN, 
	/// <summary>
	/// Sichuan Yi
	/// </summary>
	II, 
	/// <summary>
	/// Sindhi
	/// </summary>
	SD, 
	/// <summary>
	/// Sinhala
	/// </summary>
	SI, 
	/// <summary>
	/// Slovak
	/// </summary>
	SK, 
	/// <summary>
	/// Slovenian
	/// </summary>
	SL, 
	/// <summary>
	/// Somali
	/// </summary>
	SO, 
	/// <summary>
	/// Sotho, Southern
	/// </summary>
	ST, 
	/// <summary>
	/// Spanish
	/// </summary>
	ES, 
	/// <summary>
	/// Sundanese
	/// </summary>
	SU, 
	/// <summary>
	/// Swahili
	/// </summary>
	SW, 
	/// <summary>
	/// Swati
	/// </summary>
	SS, 
	/// <summary>
	/// Swedish
	/// </summary>
	SV, 
	/// <summary>
	/// Tagalog
	/// </summary>
	TL, 
	/// <summary>
	/// Tahitian
	/// </summary>
	TY, 
	/// <summary>
	/// Tajik
	/// </summary>
	TG, 
	/// <summary>
	/// Tamil
	/// </summary>
	TA, 
	/// <summary>
	/// Tatar
	/// </summary>
	TT, 
	/// <summary>
	/// Telugu
	/// </summary>
	TE, 
	/// <summary>
	/// Thai
	/// </summary>
	TH, 
	/// <summary>
	/// Tibetan
	/// </summary>
	BO, 
	/// <summary>
	/// Tigrinya
	/// </summary>
	TI, 
	/// <summary>
	/// Tonga (Tonga Islands)
	/// </summary>
	TO, 
	/// <summary>
	/// Tsonga
	/// </summary>
	TS, 
	/// <summary>
	/// Tswana
	/// </summary>
	TN, 
	/// <summary>
	/// Turkish
	/// </summary>
	TR, 
	/// <summary>
	/// Turkmen
	/// </summary>
	TK, 
	/// <summary>
	/// Twi
	/// </summary>
	TW, 
	/// <summary>
	/// Uighur
	/// </summary>
	UG, 
	/// <summary>
	/// Ukrainian
	/// </summary>
	UK, 
	/// <summary>
	/// Urdu
	/// </summary>
	UR, 
	/// <summary>
	/// Uzbek
	/// </summary>
	UZ, 
	/// <summary>
	/// Vietnamese
	/// </summary>
	VI, 
	/// <summary>
	/// Volapük
	/// </summary>
	VO, 
	/// <summary>
	/// Walloon
	/// </summary>
	WA, 
	/// <summary>
	/// Welsh
	/// </summary>
	CY, 
	/// <summary>
	/// Western Frisian
	/// </summary>
	FY, 
	/// <summary>
	/// Wolof
	/// </summary>
	WO, 
	/// <summary>
	/// Xhosa
	/// </summary>
	XH, 
	/// <summary>
	/// Yiddish
	/// </summary>
	YI, 
	/// <summary>
	/// Yoruba
	/// </summary>
	YO, 
	/// <summary>
	/// Zhuang
	/// </summary>
	ZA, 
	/// <summary>
	/// Zulu
	/// </summary>
	ZU, 
}
