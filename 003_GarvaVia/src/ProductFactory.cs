/*
 * Serves an in-memory catalogue of categories and their product items from a static dictionary
 * that is built once, when the type is first used. GetProducts flattens either every category's
 * list or the one list whose key has the requested CategoryId. GetCategories returns the key
 * objects after pointing each one's ProductItems at its list. Both methods read the same static
 * objects, so the categories and lists they hand out are shared by every caller and across calls.
 * Nothing in this class adds or removes dictionary entries; the contents are fixed by the
 * initializer.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace GarvaVia
{
    /// <summary>
    /// All members are static, so there is one catalogue per process. No lock is taken anywhere,
    /// and GetCategories writes into the shared Category objects.
    /// </summary>
    public class ProductFactory
    {
        static readonly string[] ProductNames = new[] {
            "Chocolate cream 10% \n(Lorem ipsum dolor sit amet, tellus euismod sedFrame)",
            "Street style outfit 20% \n(Lorem ipsum dolor sit amet, tellus euismod sed)",
            "Love breakfast 30% \n(Lorem ipsum dolor sit amet, tellus euismod sed)",
            "Vintage glass 40% \n(Lorem ipsum dolor sit amet, tellus euismod sed)",
            "Spring - summer outfit 50% \n(Lorem ipsum dolor sit amet, tellus euismod sed)",
            "Sneakers 60% \n(Lorem ipsum dolor sit amet, tellus euismod sed)",
            "Fried Potato Case 179,00 \n(Lorem ipsum dolor sit amet, tellus euismod sed)",
            "Sweet kiss cake 10,00 \n(Lorem ipsum dolor sit amet, tellus euismod sed)",
            "Medicines in Doses 100,00 \n(Lorem ipsum dolor sit amet, tellus euismod sed)",
            "Medical, Dental & Vet Instruments 1000,00 \n(Lorem ipsum dolor sit amet, tellus euismod sed)"
        };

        static readonly string[] ImageUrls = new[] {
            "http://data.whicdn.com/images/185994991/large.jpg",
            "http://data.whicdn.com/images/185994622/large.jpg",
            "http://data.whicdn.com/images/185993534/large.jpg",
            "http://data.whicdn.com/images/185992475/large.jpg",
            "http://data.whicdn.com/images/185992147/large.jpg",
            "http://data.whicdn.com/images/185990675/large.jpg",
            "http://data.whicdn.com/images/185990263/large.jpg",
            "http://data.whicdn.com/images/185989666/large.jpg",
            "http://data.whicdn.com/images/185752072/large.jpg",
            "http://data.whicdn.com/images/185301030/large.jpg"};

        static readonly int[] FormatType = { 1, 2, 3, 1, 2, 3, 1, 2, 3, 1 };

        static System.Random rng = new System.Random();

        /// <summary>
        /// Maps each Category object to the list of items shown under it. Keys are Category
        /// instances rather than ids, so a lookup by id has to scan the keys, as GetProducts does.
        /// Every UpdatedDate = DateTime.UtcNow here is evaluated once, when this static initializer
        /// runs, so all entries carry nearly the same moment, and the value does not advance on
        /// later calls.
        /// </summary>
        static Dictionary<Category, List<ProductItem>> Categories = new Dictionary<Category, List<ProductItem>>() {
            { 
                new Category () 
                { 
                    // GetProducts matches on the CategoryId values 3, 1 and 2. A category given id
                    // 0 could never be selected on its own, because 0 means all categories there.
                    // NumberOfProducts is written by hand. It matches the length of the list
                    // paired with it: 3 here and 6 for each of the other two. Adding or removing
                    // an item means updating this number too.
                    CategoryId = 3, 
                    Name = "SPECIAL MONTHLY", 
                    Description = "For further information about the processing of your personal data.", 
                    ImageUrl = "http://www.napapijri.com/01/napaworld/media/2015/06/row6_brick_2_desktop.jpg", 
                    NumberOfProducts = 3, 
                    UpdatedDate = DateTime.UtcNow,
               }, new List<ProductItem> () {
                    new ProductItem ()
                    {
                        // Price is a ready-made two-line display string, not a number, so code
                        // cannot compute or sort by price without parsing it. FormatType takes the
                        // values 0, 1 and 2 in this data. VideoUrl is set on only some items and
                        // left unset on the rest, so consumers have to cope with it being missing.
                        Name = "Kjøleskapskaraffel, 1L, Bodum",
                        LongDescription = "BODUM vannkaraffel 1,0 liter er laget av borosilikatglass og får frem det beste i servering av vann - smakmessig og visuelt. \nDen ser vakker og oppfriskende ut på alle bord. Plasttuten gjør det enkelt å helle og en liten silikonball i lokket stenger når karaffelen står opp. Når karaffeelen helles framover flytter den lille silikonballen seg og åpner karaffelen slik at man enkelt skal kunne helle. Åpningen er blokkert av et rutenett for å hindre at isbilter eller smakstilsettere som mynteblad eller sitron faller ned i glasset.\nTrekket i neopren rundt karaffelen holder vannet kaldt mye lenger. Dessuten hindrer trekket at karaffelens utside blir for kald eller glatt.\nDen er nesten for søt til å gjemmes unna i et mørkt skap. \nTåler oppvaskmaskin og finner i 6 forskjellige farger.\nMål: \nHøyde: 25,5 cm\nDiameter: 11 cm",
                        Price = "Medlemspris fra 199 NOK\nOrd. pris fra 369 NOK",
                        ImageUrl = "https://www.medlemsshoppen.no/media/catalog/product/cache/16/image/390x/9df78eab33525d08d6e5fb8d27136e95/2/1/21899_kylsk_pskaraff_1l_svart.png",
                        ProductId = 300,
                        StoreId = 3,
                        UpdatedDate = DateTime.UtcNow,
                        FormatType = 0
                    },
                    new ProductItem()
                    {
                        Name = "QuietPoint® Active Noise-Cancelling hodetelefoner, Audio Technica",
                        LongDescription = "Nyt din favorittmusikk, selv i støyende omgivelser! QuietPoint® Active Noise-Cancelling In-Ear hodetelefoner reduserer opp til 90% av bakgrunnsstøyen fra omgivelsen samtidig som at den leverer den overlegne lydkvaliteten som Audio Technica er kjent for. I tillegg til Noice-Cancelling så er hodetelefonene også utstyrt med mikrofon og kontroll for å snakke i telefon og styre musikkoppspillingen. Hodetelefonene er kompatible med de fleste smartphones. ",
                        Price = "Medlemspris 479 NOK\nOrd. pris 69 NOK",
                        ImageUrl = "https://www.medlemsshoppen.no/media/catalog/product/cache/16/image/390x/9df78eab33525d08d6e5fb8d27136e95/q/u/quietpoint_active_noise_cancelling_in_ear_22063.jpg",
                        ProductId = 300,
                        StoreId = 3,
                        UpdatedDate = DateTime.UtcNow,
                        FormatType = 0
                    },
                    new ProductItem()
                    {
                        Name = "Miniboller 4stk., RIG-TIG by Stelton",
                        LongDescription = "RIG-TIG by STELTON har laget et sett med fire fantastiske miniboller i fine, inspirerende farger. Bruk dem til å servere alt fra nøtter, oliven, dipp, grønnsaker eller til yoghurt. Bollene finnes i 1, 2, 3 og 4 dl og målene indikeres med en linje på innsiden av bollen.\nMinibollene er produsert av bambusmelamin der melaminet har blitt tilsatt 30 prosent bambusfiber. Bambus er en miljøvennlig plante som minsker forbruket av melamin.\nDesign: Jens Fager",
                        Price = "Medlemspris 149 NOK\nOrd. pris 225 NOK",
                        ImageUrl = "https://www.medlemsshoppen.no/media/catalog/product/cache/16/image/390x/9df78eab33525d08d6e5fb8d27136e95/2/1/21495_minibunkar_z00207_rig-tig_by_stelton.png",
                        ProductId = 301,
                        StoreId = 3,
                        UpdatedDate = DateTime.UtcNow,
                        FormatType = 0
                    }
                }
            },
            { 
                new Category () 
                { 
                    // Entry with id 1. A call such as GetProducts(0, 20, 0, 1) returns the six
                    // items that follow, in the order written.
                    CategoryId = 1, 
                    Name = "Forsiden", 
                    Description = "Your data is safe with YOOX and Napapijri.\nPlease consult our Privacy Policy for further information about the processing of your personal data.", 
                    ImageUrl = "http://www.napapijri.com/01/napaworld/media/2015/03/Uomo_Desk_01.jpg", 
                    NumberOfProducts = 6, 
                    UpdatedDate = DateTime.UtcNow 
               }, new List<ProductItem> () {
                    new ProductItem ()
                    {
                        // Items within a category come back in exactly the order they appear in
                        // this list. GetProducts copies the list in sequence, and GetCategories
                        // hands out the list itself.
                        Name = "Saftsentrifuge, 0.8 liter, Electrolux",
                        LongDescription = "Juice Extractor i rustfritt stål med en 800W motor og doble filtre for bedre ytelse og 2 hastigheter som lar deg håndtere de tøffeste jobbene og få den beste juicen. Du lager enkelt dobbelt så mye juice enn om du klemmer frukt for hånd. Det doble filtrer skiller ut restene fra kjerner og fruktkjøtt. Alle deler kan tas fra hverandre og vaskes i oppvaskmaskin.\nH 402 x B 323 x D 220 mm\nKanne: 0.8 liter",
                        Price = "Medlemspris 790 NOK\nOrd. pris 1425 NOK",
                        ImageUrl = "https://www.medlemsshoppen.no/media/catalog/product/cache/16/image/390x/9df78eab33525d08d6e5fb8d27136e95/e/l/electrolux_p032921.png",
                        ProductId = 100,
                        StoreId = 1,
                        UpdatedDate = DateTime.UtcNow,
                        FormatType = 0
                    },
                    new ProductItem()
                    {
                        Name = "Chronolite Spinner Kabinkoffert 55 cm, Samsonite",
                        LongDescription = "Lett, slitesterk, elegant - Chronolite tilfredsstiller det alle reisende forventer fra en virkelig god koffert, hjulene og håndtakene er i tillegg forsterket for å gi ekstra bærekraft. Kofferten er utstyrt med TSA-lås og er konstruert i det patenterte materialet Curv som består av vevd polypropelyn og er ekstremt holdbart, selv ved lave temperaturer. I tillegg er kofferten utrolig lett.\nVolum: 37,5 liter\nVekt: 2 kg\nStørrelse: 55 x 40 x 20 cm\nGaranti: 10 år",
                        Price = "Medlemspris 1895 NOK\nOrd. pris 3399 NOK",
                        ImageUrl = "https://www.medlemsshoppen.no/media/catalog/product/cache/16/image/390x/9df78eab33525d08d6e5fb8d27136e95/c/h/chronolite_black_1.png",
                        ProductId = 101,
                        StoreId = 1,
                        UpdatedDate = DateTime.UtcNow,
                        FormatType = 0,
                        VideoUrl = "https://vimeo.com/127564104"
                    },
                    new ProductItem()
                    {
                        Name = "Skålsett Grand Cru, 3 stk, Rosendahl",
                        LongDescription = "Vil du oppleve delikat og sterk stil med detaljer som åpenbarer seg sakte over tid? Da skal du ha Rosendahl Gran Cru skålsett i blyfritt glass. Grand Cru-serien er kjent for sitt lekre design med sine stilrene linjer og distinkte uttrykk. Settet inneholder Grand Cru skåler i tre forskjellige størrelser og er perfekt for servering.\nStørrelser: Ø 15cm, Ø 20cm, Ø 24cm\nSkålene tåler oppvaskmaskin (maks. 50 grader) og mikroovn.",
                        Price = "Medlemspris 249 NOK\nOrd. pris 399 NOK",
                        ImageUrl = "https://www.medlemsshoppen.no/media/catalog/product/cache/16/image/390x/9df78eab33525d08d6e5fb8d27136e95/g/r/grand_cru_rosendahl_skalset.png",
                        ProductId = 101,
                        StoreId = 1,
                        UpdatedDate = DateTime.UtcNow,
                        FormatType = 1
                    },
                    new ProductItem()
                    {
                        Name = "BeoPlay A2, Høyttaler, Bang Olufsen",
                        LongDescription = "BeoPlay A2 er en førsteklasses Bluetooth-høyttaler som er skapt for personer i bevegelse. Med en vekt på bare 1,1 kg kan du ta den med deg overalt. Produsert med omsorg av materialer av høy kvalitet, gjør at denne høyttaleren ser ut og føles like bra som den høres ut. Med et Litium batteri som tilbyr opptil 24 timers spilletid trenger du ikke å bekymre deg for at musikken tar slutt. Med Bang & Olufsen \"Power Response Enhancement\"-løsning, med separate høyttalerelement på hver side, strømmer musikken rundt kantene, noe som gir deg en ordentlig 360-graders musikkopplevelse.\nMål: 4,4 x 14,2 x 25,6 cm",
                        Price = "Medlemspris 2379 NOK\nOrd. pris 2999 NOK",
                        ImageUrl = "https://www.medlemsshoppen.no/media/catalog/product/cache/16/image/390x/9df78eab33525d08d6e5fb8d27136e95/b/e/beoplay_a2_grey_1.jpg",
                        ProductId = 103,
                        StoreId = 1,
                        UpdatedDate = DateTime.UtcNow,
                        FormatType = 0,
                        VideoUrl = "http://techslides.com/demos/sample-videos/small.mp4"
                    },
                    new ProductItem()
                    {
                        Name = "Kettlebell, Casall",
                        LongDescription = "Kettlebells er et meget allsidig treningsredskap for funksjonell trening. Pendelbevegelsene gir en effektiv trening til hele kroppen. Casall kettlebells shape har en unik form og er en videreutvikling av den tradisjonelle modellen med den fordelen at den er utformet for maksimal komfort. 6 eller 8 kg.",
                        Price = "Medlemspris 229 NOK\nOrd. pris 399 NOK",
                        ImageUrl = "https://www.medlemsshoppen.no/media/catalog/product/cache/16/image/390x/9df78eab33525d08d6e5fb8d27136e95/c/a/casall_kettlebell_1.png",
                        ProductId = 104,
                        StoreId = 1,
                        UpdatedDate = DateTime.UtcNow,
                        FormatType = 2,
                        VideoUrl = "https://www.youtube.com/watch?v=MM9iQlx3quA"

                    },
                    new ProductItem()
                    {
                        Name = "Original Kettle Premium 57 cm inkl. vinyltrekk, Weber",
                        LongDescription = "Det var slik grillkulturen eksploderte – med Webers \"kraftplugg\" av en kulegrill! George Stephen oppfant Webergrillen i 1952, og i dag er den første utgaven tilført et par ekstra funksjoner og går under navnet Original Kettle Premium. Dette er grillikonet over alle – og det merker du med én gang. Her er det snakk om originalen – med ekstra luksus. Original Kettle har termometer i lokket og en smart askeoppsamler som gjør det lett å rengjøre grillen, slik at du kan konsentrere deg om det viktigste – hyggen rundt grillen.\nGaranti\nGaranti alle øvrige deler    \t2\tÅr\nGrillrist\t2\tÅr\nHåndtak\t10\tÅr\nKulrist\t2\tÅr\nRengjøringssystem\t2\tÅr\n\nProduktinformasjon\nInkludert vinyltrekk\n10-års garantiprogram\nGrillareal: 57 cm\nPorselensemaljert bunn og lokk\nIntegrert termometer i lokket\nOne-Touch® rengjøringssystem i rustfritt stål\nAluminiumsventil\nRomslig askeoppsamler\nNylonhåndtak med varmeskjold i aluminium\nRevnesikrede, værbestandige hjul\nBrikettmålebeger",
                        Price = "Medlemspris 1427 NOK\nOrd. pris 2728 NOK",
                        ImageUrl = "https://www.medlemsshoppen.no/media/catalog/product/cache/16/image/390x/9df78eab33525d08d6e5fb8d27136e95/o/r/original_kettle_57_cover.jpg",
                        ProductId = 105,
                        StoreId = 1,
                        UpdatedDate = DateTime.UtcNow,
                        FormatType = 0,
                        VideoUrl = "https://www.youtube.com/watch?v=pIZ8G47KPIM"
                    }
                }
            },
            { 
                new Category () 
                { 
                    // Entry with id 2. A call such as GetProducts(0, 10, 0, 2) returns these six
                    // items. Any nonzero id other than 1, 2 or 3 matches no key and yields an
                    // empty list.
                    CategoryId = 2, 
                    Name = "Interiør og Design", 
                    Description = "Please consult our Privacy Policy for further information about the processing of your personal data.", 
                    ImageUrl = "http://cdn4.yoox.biz/36/36610888MA_10_n_f.jpg", 
                    NumberOfProducts = 6, 
                    UpdatedDate = DateTime.UtcNow 
               }, 
                new List<ProductItem> () {
                     new ProductItem ()
                    {
                        // Each item's StoreId is set independently of the enclosing CategoryId, so
                        // the two need not agree; GetProducts selects by category alone.
                        Name = "C3 Kaffetrakter Aromio 10 kopps-kapasitet",
                        LongDescription = "Denne kaffetrakteren fra C3 tilbyr en avtagbar vanntank med en kran som er lekkasjesikker. Takket være Anti-Drop funksjonen går ingenting til spille, og i tillegg holder trakteren seg ren og fin. Den har et avtagbart 1x4 nylonfilter, og traktesystemet gir optimal traktetemperatur med en effekt på 1000 watt. Med den store glasskaraffelen på 1,25 liter kan du servere hele 10 kopper med nytraktet kaffe. Trakteren har i tillegg varmholdingsfunksjon.",
                        Price = "Medlemspris 139 NOK\nOrd. pris 259 NOK",
                        ImageUrl = "https://www.medlemsshoppen.no/media/catalog/product/cache/16/image/390x/9df78eab33525d08d6e5fb8d27136e95/e/m/empire_aromio.png",
                        ProductId = 200,
                        StoreId = 2,
                        UpdatedDate = DateTime.UtcNow,
                        FormatType = 0
                    },
                    new ProductItem()
                    {
                        Name = "Ovnsfaste former, sett 3 stk, Rosendahl",
                        LongDescription = "Rosendahls ovnsfaste former i Grand Cru\u0092-serien egner seg like godt til anretning av kalde som varme retter på opptil 300 grader. Formene kan også brukes i fryseren og i mikroovn, hvilket gir formene utrolig mange bruksområder. At den minste og mellomste formen passer nøyaktig nedi og utfyller den store formen, gjør at de tre ovnsfaste formene kan oppbevares på den samme plassen som bare den store formen ellers ville ta.\nLarge\t25 x 38\nMedium\t24 x 24\nSmall\t24 x 12,5",
                        Price = "Medlemspris 328 NOK\nOrd. pris 689 NOK",
                        ImageUrl = "https://www.medlemsshoppen.no/media/catalog/product/cache/16/image/390x/9df78eab33525d08d6e5fb8d27136e95/g/r/grand_cru_rosendahl_ugnsformset.png",
                        ProductId = 201,
                        StoreId = 2,
                        UpdatedDate = DateTime.UtcNow,
                        FormatType = 1
                    },
                    new ProductItem()
                    {
                        Name = "Girotondo skål, Alessi",
                        LongDescription = "Fruktskål fra Alessi i rustfritt stål. Det lekfulle mønsteret heter Girotondo.\nDiameter: 23 cm \nHøyde: 12,2 cm \nMateriale: Rustfritt stål",
                        Price = "Medlemspris 439 NOK\nOrd. pris 610 NOK",
                        ImageUrl = "https://www.medlemsshoppen.no/media/catalog/product/cache/16/image/390x/9df78eab33525d08d6e5fb8d27136e95/2/0/20059_girotondo_fruktkorg_rostfritt.jpg",
                        ProductId = 202,
                        StoreId = 2,
                        UpdatedDate = DateTime.UtcNow,
                        FormatType = 2
                    },
                    new ProductItem()
                    {
                        Name = "Edison the Petit, Fatboy",
                        LongDescription = "Liten robust oppladbar lampe med LED-belysning i helstøpt plast fra Fatboy. Lampen kan brukes både innendørs og utendørs. Lysstyrken kan justeres i to posisjoner. Batteriet varer i seks timer på sterkeste lysstyrke. Lader er inkludert. H25, Ø16 cm.",
                        Price = "Medlemspris 1695 NOK\nOrd. pris 2490 NOK",
                        ImageUrl = "https://www.medlemsshoppen.no/media/catalog/product/cache/16/image/390x/9df78eab33525d08d6e5fb8d27136e95/f/a/fatboy_edisonpetit.png",
                        ProductId = 203,
                        StoreId = 1,
                        UpdatedDate = DateTime.UtcNow,
                        FormatType = 0,
                        VideoUrl = "https://vimeo.com/118004404"

                    },
                    new ProductItem()
                    {
                        Name = "Liten grønnsakskniv Weber",
                        LongDescription = "Når du skal hakke og skjære grønnsaker er det viktig å ha bra redskap. Med en gjennomtenkt design og bredt blad takler Weber Style™ grønnsaks alle typer grønnsaker også de som har en tendens til å skli unna når man skjærer dem. Sikkerheten er på topp og med Weber Style™ grønnskaks lærer du deg raskt å snitte, hakke og skjære raskt og enkelt, akkurat som kokkene gjør det. Det skader ikke å se proffesjonell ut når man lager god mat!\nLiten grønnsakskniv: 14 cm – Leveres i en fin gaveeske. \nBladet på samtlige kniver fra Weber® Style™ er i tyskt kvalitetsstål (DIN 1.4116). Det stenslipes først grovt og poleres deretter tre til fyre ganger. Håndtaket har ergonomisk form og er fyllt med sand for å gi perfekt balanse.",
                        Price = "Medlemspris 169 NOK\nOrd. pris 259 NOK",
                        ImageUrl = "https://www.medlemsshoppen.no/media/catalog/product/cache/16/image/390x/9df78eab33525d08d6e5fb8d27136e95/g/r/gr_nsakskniv_liten_14848_1.png",
                        ProductId = 204,
                        StoreId = 2,
                        UpdatedDate = DateTime.UtcNow,
                        FormatType = 1

                    }
                    ,
                    new ProductItem()
                    {

                        Name = "Multisliper KA280K-QS, B&D",
                        LongDescription = "Eksenter-, plan-, hjørne- og detaljslipefunksjon gir mange bruksområder. Autoselect hjulet sørger for at man får riktig hastighet med den riktige sålen. Verktøyløst bytte av såle gjør det raskt og enkelt å bytte slipesåle. Cyclonic Action støvkassett for effektiv oppsamling og renere arbeidsplass. Avlangt håndtak gir mulighet for å bruke begge hender for ekstra kontroll. Tilbehør for profilsliping muliggjør sliping på steder det er vanskelig å komme til. Borrelåsfeste for raskt bytte av tilbehør. Koffert for praktisk oppbevaring av maskin og tilbehør. 3 m ledning for større bekvemmelighet. 220W.",
                        Price = "Medlemspris 749 NOK\nOrd. pris 865 NOK",
                        ImageUrl = "https://www.medlemsshoppen.no/media/catalog/product/cache/16/image/390x/9df78eab33525d08d6e5fb8d27136e95/1/7/17610_multislip_b_d.jpg",
                        ProductId = 203,
                        StoreId = 1,
                        UpdatedDate = DateTime.UtcNow,
                        FormatType = 0

                    }
                    
                }
            }
        };

        /// <summary>
        /// Returns the items of every category when categoryId is 0, its default, or of the single
        /// category whose CategoryId matches. Traces: GetProducts(0, 20, 0) appends 3 + 6 + 6 = 15
        /// items. GetProducts(0, 20, 0, 1) gives the 6 items of id 1. GetProducts(0, 20, 0, 9)
        /// finds no key and returns an empty list, not null.
        /// </summary>
        public static List<ProductItem> GetProducts(int pageIndex, int numberOfProduct, int orderBy, int categoryId = default(int))
        {
            // Built fresh on each call, so a caller may add to, remove from or reorder the
            // returned list without touching the lists stored in the dictionary.
            List<ProductItem> products = new List<ProductItem>();

            // Stays null unless a nonzero id is given. The else-if assigns it while testing it, so
            // the key scan runs only once.
            Category selectedCategory = null;

            // default(int) is 0, so an explicit 0 and an omitted argument behave the same and
            // select all categories.
            if (categoryId == default(int))
            {
                // Concatenates the lists in whatever order the dictionary enumerates its values;
                // nothing here sorts them by CategoryId.
                foreach (var item in Categories.Values)
                {
                    products.AddRange(item);
                }
            }
            else if ((selectedCategory = Categories.Keys.FirstOrDefault(i => i.CategoryId == categoryId)) != null)
            {
                // Indexing with the same key object that FirstOrDefault found reads back its list
                // whatever equality Category defines. FirstOrDefault stops at the first key with
                // the id, so if two keys shared an id, only one of their lists could ever be
                // returned.
                products.AddRange(Categories[selectedCategory]);
            }

            // A nonzero id that matches no key leaves FirstOrDefault returning null and skips both
            // branches, so the list comes back empty.
            return products;
        }

        /// <summary>
        /// Returns a new list of every category key, each with ProductItems pointed at its list
        /// from the dictionary, so a caller gets categories and their products in one call.
        /// </summary>
        public static List<Category> GetCategories(int pageIndex, int numberOfProduct, int orderBy)
        {
            // Like the product list in GetProducts, this outer list is new on each call, but the
            // Category objects placed in it are the dictionary's own keys.
            List<Category> categories = new List<Category>();

            foreach (var category in Categories.Keys)
            {
                // This writes to the shared Category object itself and assigns the dictionary's
                // own list, not a copy. A caller that changes that list therefore changes what
                // later calls of either method return. Calling this method again only reassigns
                // the same list.
                category.ProductItems = Categories[category];
                categories.Add(category);
            }

            // The order follows the dictionary's key enumeration. That is the same order in which
            // GetProducts concatenates all categories, since keys and values enumerate in step.
            return categories;
        }


    }

}
