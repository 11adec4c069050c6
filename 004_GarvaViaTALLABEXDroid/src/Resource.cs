#pragma warning disable 1591

namespace GarvaVia.TALLABEX.Droid
{
	public partial class Resource
	{
		public partial class Id
		{
			// aapt resource value: 0x7f0d003d
			public const int ALT = 2131558461;
			
			// aapt resource value: 0x7f0d003e
			public const int CTRL = 2131558462;
			
			// aapt resource value: 0x7f0d003f
			public const int FUNCTION = 2131558463;
			
			// aapt resource value: 0x7f0d0040
			public const int META = 2131558464;
			
			// aapt resource value: 0x7f0d0041
			public const int SHIFT = 2131558465;
			
			// aapt resource value: 0x7f0d0042
			public const int SYM = 2131558466;
			
			// aapt resource value: 0x7f0d01c6
			public const int action0 = 2131558854;
			
			// aapt resource value: 0x7f0d0095
			public const int action_bar = 2131558549;
			
			// aapt resource value: 0x7f0d0001
			public const int action_bar_activity_content = 2131558401;
			
			// aapt resource value: 0x7f0d0094
			public const int action_bar_container = 2131558548;
			
			// aapt resource value: 0x7f0d0090
			public const int action_bar_root = 2131558544;
			
			// aapt resource value: 0x7f0d0002
			public const int action_bar_spinner = 2131558402;
			
			// aapt resource value: 0x7f0d0074
			public const int action_bar_subtitle = 2131558516;
			
			// aapt resource value: 0x7f0d0073
			public const int action_bar_title = 2131558515;
			
			// aapt resource value: 0x7f0d0223
			public const int action_contact = 2131558947;
			
			// aapt resource value: 0x7f0d01c3
			public const int action_container = 2131558851;
			
			// aapt resource value: 0x7f0d0096
			public const int action_context_bar = 2131558550;
			
			// aapt resource value: 0x7f0d01ca
			public const int action_divider = 2131558858;
			
			// aapt resource value: 0x7f0d0224
			public const int action_findhome = 2131558948;
			
			// aapt resource value: 0x7f0d01c4
			public const int action_image = 2131558852;
			
			// aapt resource value: 0x7f0d0003
			public const int action_menu_divider = 2131558403;
			
			// aapt resource value: 0x7f0d0004
			public const int action_menu_presenter = 2131558404;
			
			// aapt resource value: 0x7f0d0092
			public const int action_mode_bar = 2131558546;
			
			// aapt resource value: 0x7f0d0091
			public const int action_mode_bar_stub = 2131558545;
			
			// aapt resource value: 0x7f0d0075
			public const int action_mode_close_button = 2131558517;
			
			// aapt resource value: 0x7f0d01c5
			public const int action_text = 2131558853;
			
			// aapt resource value: 0x7f0d0222
			public const int action_tilbud = 2131558946;
			
			// aapt resource value: 0x7f0d01d3
			public const int actions = 2131558867;
			
			// aapt resource value: 0x7f0d0076
			public const int activity_chooser_view_content = 2131558518;
			
			// aapt resource value: 0x7f0d0032
			public const int @add = 2131558450;
			
			// aapt resource value: 0x7f0d0022
			public const int adjust_height = 2131558434;
			
			// aapt resource value: 0x7f0d0023
			public const int adjust_width = 2131558435;
			
			// aapt resource value: 0x7f0d00e0
			public const int agreeTermCondition = 2131558624;
			
			// aapt resource value: 0x7f0d0089
			public const int alertTitle = 2131558537;
			
			// aapt resource value: 0x7f0d005c
			public const int all = 2131558492;
			
			// aapt resource value: 0x7f0d0043
			public const int always = 2131558467;
			
			// aapt resource value: 0x7f0d0060
			public const int @async = 2131558496;
			
			// aapt resource value: 0x7f0d0027
			public const int auto = 2131558439;
			
			// aapt resource value: 0x7f0d006e
			public const int auto_quality = 2131558510;
			
			// aapt resource value: 0x7f0d0207
			public const int badge = 2131558919;
			
			// aapt resource value: 0x7f0d018d
			public const int balloon_item_title = 2131558797;
			
			// aapt resource value: 0x7f0d018a
			public const int balloon_main_layout = 2131558794;
			
			// aapt resource value: 0x7f0d00fe
			public const int barcodeContent = 2131558654;
			
			// aapt resource value: 0x7f0d003a
			public const int beginning = 2131558458;
			
			// aapt resource value: 0x7f0d0061
			public const int blocking = 2131558497;
			
			// aapt resource value: 0x7f0d006a
			public const int bold = 2131558506;
			
			// aapt resource value: 0x7f0d017a
			public const int borderBottom = 2131558778;
			
			// aapt resource value: 0x7f0d017b
			public const int borderLeft = 2131558779;
			
			// aapt resource value: 0x7f0d017c
			public const int borderRight = 2131558780;
			
			// aapt resource value: 0x7f0d0048
			public const int bottom = 2131558472;
			
			// aapt resource value: 0x7f0d0170
			public const int btnActivate = 2131558768;
			
			// aapt resource value: 0x7f0d00e2
			public const int btnActiveCard = 2131558626;
			
			// aapt resource value: 0x7f0d021d
			public const int btnAdd = 2131558941;
			
			// aapt resource value: 0x7f0d01b3
			public const int btnAddAccount = 2131558835;
			
			// aapt resource value: 0x7f0d015b
			public const int btnAddBankAccount = 2131558747;
			
			// aapt resource value: 0x7f0d015e
			public const int btnAddCreditCard = 2131558750;
			
			// aapt resource value: 0x7f0d01d8
			public const int btnAll = 2131558872;
			
			// aapt resource value: 0x7f0d01db
			public const int btnBack = 2131558875;
			
			// aapt resource value: 0x7f0d0110
			public const int btnBonus = 2131558672;
			
			// aapt resource value: 0x7f0d0212
			public const int btnCancel = 2131558930;
			
			// aapt resource value: 0x7f0d01b4
			public const int btnChangeLogin = 2131558836;
			
			// aapt resource value: 0x7f0d016b
			public const int btnClear = 2131558763;
			
			// aapt resource value: 0x7f0d021f
			public const int btnClose = 2131558943;
			
			// aapt resource value: 0x7f0d01b5
			public const int btnConsents = 2131558837;
			
			// aapt resource value: 0x7f0d0146
			public const int btnDelete = 2131558726;
			
			// aapt resource value: 0x7f0d0225
			public const int btnDistance = 2131558949;
			
			// aapt resource value: 0x7f0d0162
			public const int btnDone = 2131558754;
			
			// aapt resource value: 0x7f0d021c
			public const int btnEdit = 2131558940;
			
			// aapt resource value: 0x7f0d01c0
			public const int btnEditInfo = 2131558848;
			
			// aapt resource value: 0x7f0d021a
			public const int btnEmail = 2131558938;
			
			// aapt resource value: 0x7f0d013f
			public const int btnFacebook = 2131558719;
			
			// aapt resource value: 0x7f0d01ea
			public const int btnFindHome = 2131558890;
			
			// aapt resource value: 0x7f0d0201
			public const int btnFindStore = 2131558913;
			
			// aapt resource value: 0x7f0d01df
			public const int btnForward = 2131558879;
			
			// aapt resource value: 0x7f0d016a
			public const int btnGPS = 2131558762;
			
			// aapt resource value: 0x7f0d018e
			public const int btnGoto = 2131558798;
			
			// aapt resource value: 0x7f0d0141
			public const int btnInstagram = 2131558721;
			
			// aapt resource value: 0x7f0d0185
			public const int btnLeft = 2131558789;
			
			// aapt resource value: 0x7f0d011b
			public const int btnLoadMore = 2131558683;
			
			// aapt resource value: 0x7f0d0169
			public const int btnLogin = 2131558761;
			
			// aapt resource value: 0x7f0d021e
			public const int btnLogout = 2131558942;
			
			// aapt resource value: 0x7f0d01b2
			public const int btnMedlemskort = 2131558834;
			
			// aapt resource value: 0x7f0d00d6
			public const int btnNext = 2131558614;
			
			// aapt resource value: 0x7f0d00ce
			public const int btnPlus = 2131558606;
			
			// aapt resource value: 0x7f0d01b6
			public const int btnPortal = 2131558838;
			
			// aapt resource value: 0x7f0d0226
			public const int btnPrev = 2131558950;
			
			// aapt resource value: 0x7f0d01de
			public const int btnPrevious = 2131558878;
			
			// aapt resource value: 0x7f0d00c8
			public const int btnRegisterLater = 2131558600;
			
			// aapt resource value: 0x7f0d00c7
			public const int btnRegisterNow = 2131558599;
			
			// aapt resource value: 0x7f0d0158
			public const int btnReset = 2131558744;
			
			// aapt resource value: 0x7f0d0186
			public const int btnRight = 2131558790;
			
			// aapt resource value: 0x7f0d01fa
			public const int btnRingMeg = 2131558906;
			
			// aapt resource value: 0x7f0d0220
			public const int btnSave = 2131558944;
			
			// aapt resource value: 0x7f0d022b
			public const int btnSearch = 2131558955;
			
			// aapt resource value: 0x7f0d0221
			public const int btnStore = 2131558945;
			
			// aapt resource value: 0x7f0d0200
			public const int btnStoreProducts = 2131558912;
			
			// aapt resource value: 0x7f0d021b
			public const int btnTelefon = 2131558939;
			
			// aapt resource value: 0x7f0d0132
			public const int btnTurnByTurn = 2131558706;
			
			// aapt resource value: 0x7f0d0140
			public const int btnTwitter = 2131558720;
			
			// aapt resource value: 0x7f0d0211
			public const int btnUpdatePassword = 2131558929;
			
			// aapt resource value: 0x7f0d0111
			public const int btnViewAll = 2131558673;
			
			// aapt resource value: 0x7f0d0180
			public const int buttonGroupContainer = 2131558784;
			
			// aapt resource value: 0x7f0d007c
			public const int buttonPanel = 2131558524;
			
			// aapt resource value: 0x7f0d00f2
			public const int button_add_response = 2131558642;
			
			// aapt resource value: 0x7f0d00ed
			public const int button_attachment = 2131558637;
			
			// aapt resource value: 0x7f0d00f7
			public const int button_login = 2131558647;
			
			// aapt resource value: 0x7f0d00f3
			public const int button_refresh = 2131558643;
			
			// aapt resource value: 0x7f0d00ee
			public const int button_send = 2131558638;
			
			// aapt resource value: 0x7f0d00fb
			public const int button_update = 2131558651;
			
			// aapt resource value: 0x7f0d01c7
			public const int cancel_action = 2131558855;
			
			// aapt resource value: 0x7f0d018f
			public const int cardViewContent = 2131558799;
			
			// aapt resource value: 0x7f0d0190
			public const int cardViewInfo = 2131558800;
			
			// aapt resource value: 0x7f0d004f
			public const int center = 2131558479;
			
			// aapt resource value: 0x7f0d0050
			public const int center_horizontal = 2131558480;
			
			// aapt resource value: 0x7f0d0051
			public const int center_vertical = 2131558481;
			
			// aapt resource value: 0x7f0d008c
			public const int checkbox = 2131558540;
			
			// aapt resource value: 0x7f0d01cf
			public const int chronometer = 2131558863;
			
			// aapt resource value: 0x7f0d0058
			public const int clip_horizontal = 2131558488;
			
			// aapt resource value: 0x7f0d0059
			public const int clip_vertical = 2131558489;
			
			// aapt resource value: 0x7f0d0044
			public const int collapseActionView = 2131558468;
			
			// aapt resource value: 0x7f0d014c
			public const int container = 2131558732;
			
			// aapt resource value: 0x7f0d007f
			public const int contentPanel = 2131558527;
			
			// aapt resource value: 0x7f0d0172
			public const int content_frame = 2131558770;
			
			// aapt resource value: 0x7f0d014d
			public const int coordinator = 2131558733;
			
			// aapt resource value: 0x7f0d0167
			public const int coordinatorLayout = 2131558759;
			
			// aapt resource value: 0x7f0d0086
			public const int custom = 2131558534;
			
			// aapt resource value: 0x7f0d0085
			public const int customPanel = 2131558533;
			
			// aapt resource value: 0x7f0d0028
			public const int dark = 2131558440;
			
			// aapt resource value: 0x7f0d0093
			public const int decor_content_parent = 2131558547;
			
			// aapt resource value: 0x7f0d0079
			public const int default_activity_button = 2131558521;
			
			// aapt resource value: 0x7f0d0120
			public const int description = 2131558688;
			
			// aapt resource value: 0x7f0d014f
			public const int design_bottom_sheet = 2131558735;
			
			// aapt resource value: 0x7f0d0156
			public const int design_menu_item_action_area = 2131558742;
			
			// aapt resource value: 0x7f0d0155
			public const int design_menu_item_action_area_stub = 2131558741;
			
			// aapt resource value: 0x7f0d0154
			public const int design_menu_item_text = 2131558740;
			
			// aapt resource value: 0x7f0d0153
			public const int design_navigation_view = 2131558739;
			
			// aapt resource value: 0x7f0d002c
			public const int disableHome = 2131558444;
			
			// aapt resource value: 0x7f0d01e0
			public const int distanceContainer = 2131558880;
			
			// aapt resource value: 0x7f0d0064
			public const int doubleRipple = 2131558500;
			
			// aapt resource value: 0x7f0d0097
			public const int edit_query = 2131558551;
			
			// aapt resource value: 0x7f0d003b
			public const int end = 2131558459;
			
			// aapt resource value: 0x7f0d01d5
			public const int end_padder = 2131558869;
			
			// aapt resource value: 0x7f0d004a
			public const int enterAlways = 2131558474;
			
			// aapt resource value: 0x7f0d004b
			public const int enterAlwaysCollapsed = 2131558475;
			
			// aapt resource value: 0x7f0d01f5
			public const int errorText = 2131558901;
			
			// aapt resource value: 0x7f0d004c
			public const int exitUntilCollapsed = 2131558476;
			
			// aapt resource value: 0x7f0d0077
			public const int expand_activities_button = 2131558519;
			
			// aapt resource value: 0x7f0d008b
			public const int expanded_menu = 2131558539;
			
			// aapt resource value: 0x7f0d005a
			public const int fill = 2131558490;
			
			// aapt resource value: 0x7f0d005b
			public const int fill_horizontal = 2131558491;
			
			// aapt resource value: 0x7f0d0052
			public const int fill_vertical = 2131558482;
			
			// aapt resource value: 0x7f0d0102
			public const int firstDivider = 2131558658;
			
			// aapt resource value: 0x7f0d005e
			public const int @fixed = 2131558494;
			
			// aapt resource value: 0x7f0d0062
			public const int forever = 2131558498;
			
			// aapt resource value: 0x7f0d006d
			public const int formatted = 2131558509;
			
			// aapt resource value: 0x7f0d00d0
			public const int fragmentContent = 2131558608;
			
			// aapt resource value: 0x7f0d0161
			public const int frame = 2131558753;
			
			// aapt resource value: 0x7f0d020a
			public const int frameRecyclerView = 2131558922;
			
			// aapt resource value: 0x7f0d000a
			public const int ghost_view = 2131558410;
			
			// aapt resource value: 0x7f0d006f
			public const int grayscale = 2131558511;
			
			// aapt resource value: 0x7f0d0163
			public const int grid = 2131558755;
			
			// aapt resource value: 0x7f0d01da
			public const int header = 2131558874;
			
			// aapt resource value: 0x7f0d017e
			public const int headerContainer = 2131558782;
			
			// aapt resource value: 0x7f0d0070
			public const int high_quality = 2131558512;
			
			// aapt resource value: 0x7f0d0005
			public const int home = 2131558405;
			
			// aapt resource value: 0x7f0d002d
			public const int homeAsUp = 2131558445;
			
			// aapt resource value: 0x7f0d001d
			public const int hybrid = 2131558429;
			
			// aapt resource value: 0x7f0d007b
			public const int icon = 2131558523;
			
			// aapt resource value: 0x7f0d0187
			public const int iconApp = 2131558791;
			
			// aapt resource value: 0x7f0d01d4
			public const int icon_group = 2131558868;
			
			// aapt resource value: 0x7f0d0024
			public const int icon_only = 2131558436;
			
			// aapt resource value: 0x7f0d0045
			public const int ifRoom = 2131558469;
			
			// aapt resource value: 0x7f0d0078
			public const int image = 2131558520;
			
			// aapt resource value: 0x7f0d0125
			public const int imageBG = 2131558693;
			
			// aapt resource value: 0x7f0d0181
			public const int imageButton = 2131558785;
			
			// aapt resource value: 0x7f0d011c
			public const int imageButton1 = 2131558684;
			
			// aapt resource value: 0x7f0d01d7
			public const int imageButton2 = 2131558871;
			
			// aapt resource value: 0x7f0d01e4
			public const int imageContainer = 2131558884;
			
			// aapt resource value: 0x7f0d0126
			public const int imageInfo = 2131558694;
			
			// aapt resource value: 0x7f0d0122
			public const int imageSlider = 2131558690;
			
			// aapt resource value: 0x7f0d0121
			public const int imageSliderContainer = 2131558689;
			
			// aapt resource value: 0x7f0d01ff
			public const int imageSplash = 2131558911;
			
			// aapt resource value: 0x7f0d0195
			public const int imgActiveMember = 2131558805;
			
			// aapt resource value: 0x7f0d018b
			public const int imgCar = 2131558795;
			
			// aapt resource value: 0x7f0d00fd
			public const int imgConainerFull = 2131558653;
			
			// aapt resource value: 0x7f0d01eb
			public const int imgIcon = 2131558891;
			
			// aapt resource value: 0x7f0d00a6
			public const int imgLogo = 2131558566;
			
			// aapt resource value: 0x7f0d00cd
			public const int imgPlus = 2131558605;
			
			// aapt resource value: 0x7f0d0128
			public const int imgStoreLogo = 2131558696;
			
			// aapt resource value: 0x7f0d011e
			public const int indicator = 2131558686;
			
			// aapt resource value: 0x7f0d01d0
			public const int info = 2131558864;
			
			// aapt resource value: 0x7f0d0138
			public const int inputAddress = 2131558712;
			
			// aapt resource value: 0x7f0d01ba
			public const int inputBankForUtbet = 2131558842;
			
			// aapt resource value: 0x7f0d00de
			public const int inputBirthdate = 2131558622;
			
			// aapt resource value: 0x7f0d00d1
			public const int inputCard = 2131558609;
			
			// aapt resource value: 0x7f0d0147
			public const int inputCardItem = 2131558727;
			
			// aapt resource value: 0x7f0d010a
			public const int inputEditText = 2131558666;
			
			// aapt resource value: 0x7f0d00da
			public const int inputEmail = 2131558618;
			
			// aapt resource value: 0x7f0d013c
			public const int inputFax = 2131558716;
			
			// aapt resource value: 0x7f0d0142
			public const int inputHelp = 2131558722;
			
			// aapt resource value: 0x7f0d0136
			public const int inputHour = 2131558710;
			
			// aapt resource value: 0x7f0d01bc
			public const int inputMembershipCard = 2131558844;
			
			// aapt resource value: 0x7f0d01be
			public const int inputMembershipCardNumber = 2131558846;
			
			// aapt resource value: 0x7f0d00e3
			public const int inputMobile = 2131558627;
			
			// aapt resource value: 0x7f0d00dc
			public const int inputMobilePhone = 2131558620;
			
			// aapt resource value: 0x7f0d00d8
			public const int inputName = 2131558616;
			
			// aapt resource value: 0x7f0d016d
			public const int inputPassword = 2131558765;
			
			// aapt resource value: 0x7f0d00d3
			public const int inputPost = 2131558611;
			
			// aapt resource value: 0x7f0d020f
			public const int inputRePassword = 2131558927;
			
			// aapt resource value: 0x7f0d013e
			public const int inputSocial = 2131558718;
			
			// aapt resource value: 0x7f0d013a
			public const int inputTelefon = 2131558714;
			
			// aapt resource value: 0x7f0d00e9
			public const int input_email = 2131558633;
			
			// aapt resource value: 0x7f0d00eb
			public const int input_message = 2131558635;
			
			// aapt resource value: 0x7f0d00e8
			public const int input_name = 2131558632;
			
			// aapt resource value: 0x7f0d00f6
			public const int input_password = 2131558646;
			
			// aapt resource value: 0x7f0d00ea
			public const int input_subject = 2131558634;
			
			// aapt resource value: 0x7f0d0063
			public const int italic = 2131558499;
			
			// aapt resource value: 0x7f0d0227
			public const int item1 = 2131558951;
			
			// aapt resource value: 0x7f0d0228
			public const int item2 = 2131558952;
			
			// aapt resource value: 0x7f0d0229
			public const int item3 = 2131558953;
			
			// aapt resource value: 0x7f0d022a
			public const int item4 = 2131558954;
			
			// aapt resource value: 0x7f0d0000
			public const int item_touch_helper_previous_elevation = 2131558400;
			
			// aapt resource value: 0x7f0d01e3
			public const int iv_photo = 2131558883;
			
			// aapt resource value: 0x7f0d0069
			public const int justified = 2131558505;
			
			// aapt resource value: 0x7f0d0213
			public const int label_author = 2131558931;
			
			// aapt resource value: 0x7f0d0214
			public const int label_date = 2131558932;
			
			// aapt resource value: 0x7f0d00f0
			public const int label_last_updated = 2131558640;
			
			// aapt resource value: 0x7f0d00e5
			public const int label_message = 2131558629;
			
			// aapt resource value: 0x7f0d0215
			public const int label_text = 2131558933;
			
			// aapt resource value: 0x7f0d00f9
			public const int label_title = 2131558649;
			
			// aapt resource value: 0x7f0d00fa
			public const int label_version = 2131558650;
			
			// aapt resource value: 0x7f0d014b
			public const int largeLabel = 2131558731;
			
			// aapt resource value: 0x7f0d00cb
			public const int layoutAddMore = 2131558603;
			
			// aapt resource value: 0x7f0d0160
			public const int layoutCardList = 2131558752;
			
			// aapt resource value: 0x7f0d010d
			public const int lblAmount = 2131558669;
			
			// aapt resource value: 0x7f0d01b8
			public const int lblBankForUtbet = 2131558840;
			
			// aapt resource value: 0x7f0d0107
			public const int lblBirthYear = 2131558663;
			
			// aapt resource value: 0x7f0d010f
			public const int lblBonus = 2131558671;
			
			// aapt resource value: 0x7f0d01fb
			public const int lblCall = 2131558907;
			
			// aapt resource value: 0x7f0d0197
			public const int lblCardMemNumber = 2131558807;
			
			// aapt resource value: 0x7f0d0209
			public const int lblEmptyString = 2131558921;
			
			// aapt resource value: 0x7f0d0109
			public const int lblError = 2131558665;
			
			// aapt resource value: 0x7f0d0191
			public const int lblExpired = 2131558801;
			
			// aapt resource value: 0x7f0d01d6
			public const int lblHeader = 2131558870;
			
			// aapt resource value: 0x7f0d00d5
			public const int lblIntro1 = 2131558613;
			
			// aapt resource value: 0x7f0d00e1
			public const int lblIntro3 = 2131558625;
			
			// aapt resource value: 0x7f0d01f9
			public const int lblIntroduce = 2131558905;
			
			// aapt resource value: 0x7f0d0193
			public const int lblMember = 2131558803;
			
			// aapt resource value: 0x7f0d01b7
			public const int lblName = 2131558839;
			
			// aapt resource value: 0x7f0d0112
			public const int lblRecently = 2131558674;
			
			// aapt resource value: 0x7f0d00d7
			public const int lblText = 2131558615;
			
			// aapt resource value: 0x7f0d0053
			public const int left = 2131558483;
			
			// aapt resource value: 0x7f0d0029
			public const int light = 2131558441;
			
			// aapt resource value: 0x7f0d0017
			public const int line1 = 2131558423;
			
			// aapt resource value: 0x7f0d0018
			public const int line3 = 2131558424;
			
			// aapt resource value: 0x7f0d0184
			public const int linearLayout1 = 2131558788;
			
			// aapt resource value: 0x7f0d0164
			public const int linearLayout_Home = 2131558756;
			
			// aapt resource value: 0x7f0d00ca
			public const int listCreditCard2 = 2131558602;
			
			// aapt resource value: 0x7f0d002a
			public const int listMode = 2131558442;
			
			// aapt resource value: 0x7f0d0149
			public const int listView1 = 2131558729;
			
			// aapt resource value: 0x7f0d0216
			public const int list_attachments = 2131558934;
			
			// aapt resource value: 0x7f0d00f4
			public const int list_feedback_messages = 2131558644;
			
			// aapt resource value: 0x7f0d007a
			public const int list_item = 2131558522;
			
			// aapt resource value: 0x7f0d01ef
			public const int llContainer = 2131558895;
			
			// aapt resource value: 0x7f0d0177
			public const int llId = 2131558775;
			
			// aapt resource value: 0x7f0d01d9
			public const int llProductDetails = 2131558873;
			
			// aapt resource value: 0x7f0d020b
			public const int llTabItem = 2131558923;
			
			// aapt resource value: 0x7f0d00cf
			public const int lnkAddMore = 2131558607;
			
			// aapt resource value: 0x7f0d016f
			public const int lnkForgotPassword = 2131558767;
			
			// aapt resource value: 0x7f0d0104
			public const int loadingPanel = 2131558660;
			
			// aapt resource value: 0x7f0d01f4
			public const int loadingProgress = 2131558900;
			
			// aapt resource value: 0x7f0d0105
			public const int loadingProgressBar = 2131558661;
			
			// aapt resource value: 0x7f0d0127
			public const int logoContainer = 2131558695;
			
			// aapt resource value: 0x7f0d0071
			public const int low_quality = 2131558513;
			
			// aapt resource value: 0x7f0d0174
			public const int mainLoadingPanel = 2131558772;
			
			// aapt resource value: 0x7f0d0175
			public const int mainLoadingProgressBar = 2131558773;
			
			// aapt resource value: 0x7f0d0171
			public const int main_frame = 2131558769;
			
			// aapt resource value: 0x7f0d016c
			public const int map = 2131558764;
			
			// aapt resource value: 0x7f0d0189
			public const int mapView = 2131558793;
			
			// aapt resource value: 0x7f0d0219
			public const int masked = 2131558937;
			
			// aapt resource value: 0x7f0d01c9
			public const int media_actions = 2131558857;
			
			// aapt resource value: 0x7f0d0124
			public const int memberCardContent = 2131558692;
			
			// aapt resource value: 0x7f0d0182
			public const int menuButton = 2131558786;
			
			// aapt resource value: 0x7f0d020d
			public const int message = 2131558925;
			
			// aapt resource value: 0x7f0d003c
			public const int middle = 2131558460;
			
			// aapt resource value: 0x7f0d005d
			public const int mini = 2131558493;
			
			// aapt resource value: 0x7f0d01a4
			public const int mr_art = 2131558820;
			
			// aapt resource value: 0x7f0d0199
			public const int mr_chooser_list = 2131558809;
			
			// aapt resource value: 0x7f0d019c
			public const int mr_chooser_route_desc = 2131558812;
			
			// aapt resource value: 0x7f0d019a
			public const int mr_chooser_route_icon = 2131558810;
			
			// aapt resource value: 0x7f0d019b
			public const int mr_chooser_route_name = 2131558811;
			
			// aapt resource value: 0x7f0d0198
			public const int mr_chooser_title = 2131558808;
			
			// aapt resource value: 0x7f0d01a1
			public const int mr_close = 2131558817;
			
			// aapt resource value: 0x7f0d01a7
			public const int mr_control_divider = 2131558823;
			
			// aapt resource value: 0x7f0d01ad
			public const int mr_control_playback_ctrl = 2131558829;
			
			// aapt resource value: 0x7f0d01b0
			public const int mr_control_subtitle = 2131558832;
			
			// aapt resource value: 0x7f0d01af
			public const int mr_control_title = 2131558831;
			
			// aapt resource value: 0x7f0d01ae
			public const int mr_control_title_container = 2131558830;
			
			// aapt resource value: 0x7f0d01a2
			public const int mr_custom_control = 2131558818;
			
			// aapt resource value: 0x7f0d01a3
			public const int mr_default_control = 2131558819;
			
			// aapt resource value: 0x7f0d019e
			public const int mr_dialog_area = 2131558814;
			
			// aapt resource value: 0x7f0d019d
			public const int mr_expandable_area = 2131558813;
			
			// aapt resource value: 0x7f0d01b1
			public const int mr_group_expand_collapse = 2131558833;
			
			// aapt resource value: 0x7f0d01a5
			public const int mr_media_main_control = 2131558821;
			
			// aapt resource value: 0x7f0d01a0
			public const int mr_name = 2131558816;
			
			// aapt resource value: 0x7f0d01a6
			public const int mr_playback_control = 2131558822;
			
			// aapt resource value: 0x7f0d019f
			public const int mr_title_bar = 2131558815;
			
			// aapt resource value: 0x7f0d01a8
			public const int mr_volume_control = 2131558824;
			
			// aapt resource value: 0x7f0d01a9
			public const int mr_volume_group_list = 2131558825;
			
			// aapt resource value: 0x7f0d01ab
			public const int mr_volume_item_icon = 2131558827;
			
			// aapt resource value: 0x7f0d01ac
			public const int mr_volume_slider = 2131558828;
			
			// aapt resource value: 0x7f0d0033
			public const int multiply = 2131558451;
			
			// aapt resource value: 0x7f0d0152
			public const int navigation_header_container = 2131558738;
			
			// aapt resource value: 0x7f0d0046
			public const int never = 2131558470;
			
			// aapt resource value: 0x7f0d0072
			public const int no_cache = 2131558514;
			
			// aapt resource value: 0x7f0d001e
			public const int none = 2131558430;
			
			// aapt resource value: 0x7f0d001f
			public const int normal = 2131558431;
			
			// aapt resource value: 0x7f0d01d2
			public const int notification_background = 2131558866;
			
			// aapt resource value: 0x7f0d01cc
			public const int notification_main_column = 2131558860;
			
			// aapt resource value: 0x7f0d01cb
			public const int notification_main_column_container = 2131558859;
			
			// aapt resource value: 0x7f0d01dd
			public const int pageContainer = 2131558877;
			
			// aapt resource value: 0x7f0d011d
			public const int pager = 2131558685;
			
			// aapt resource value: 0x7f0d011f
			public const int panel = 2131558687;
			
			// aapt resource value: 0x7f0d0056
			public const int parallax = 2131558486;
			
			// aapt resource value: 0x7f0d007e
			public const int parentPanel = 2131558526;
			
			// aapt resource value: 0x7f0d000b
			public const int parent_matrix = 2131558411;
			
			// aapt resource value: 0x7f0d0057
			public const int pin = 2131558487;
			
			// aapt resource value: 0x7f0d006b
			public const int plain = 2131558507;
			
			// aapt resource value: 0x7f0d0173
			public const int pre_load_map_frame = 2131558771;
			
			// aapt resource value: 0x7f0d0100
			public const int progressBar1 = 2131558656;
			
			// aapt resource value: 0x7f0d0006
			public const int progress_circular = 2131558406;
			
			// aapt resource value: 0x7f0d0007
			public const int progress_horizontal = 2131558407;
			
			// aapt resource value: 0x7f0d00a9
			public const int radGroup1 = 2131558569;
			
			// aapt resource value: 0x7f0d00b9
			public const int radGroup2 = 2131558585;
			
			// aapt resource value: 0x7f0d008e
			public const int radio = 2131558542;
			
			// aapt resource value: 0x7f0d00ba
			public const int radio0 = 2131558586;
			
			// aapt resource value: 0x7f0d00bb
			public const int radio1 = 2131558587;
			
			// aapt resource value: 0x7f0d00bc
			public const int radio2 = 2131558588;
			
			// aapt resource value: 0x7f0d00bd
			public const int radio3 = 2131558589;
			
			// aapt resource value: 0x7f0d00c0
			public const int radioAloneHouse = 2131558592;
			
			// aapt resource value: 0x7f0d00c1
			public const int radioApartment = 2131558593;
			
			// aapt resource value: 0x7f0d00bf
			public const int radioGroupHouse = 2131558591;
			
			// aapt resource value: 0x7f0d00c4
			public const int radioGroupLeisureHouse = 2131558596;
			
			// aapt resource value: 0x7f0d00c6
			public const int radioNo = 2131558598;
			
			// aapt resource value: 0x7f0d00aa
			public const int radioResident1 = 2131558570;
			
			// aapt resource value: 0x7f0d00ab
			public const int radioResident2 = 2131558571;
			
			// aapt resource value: 0x7f0d00ac
			public const int radioResident3 = 2131558572;
			
			// aapt resource value: 0x7f0d00ad
			public const int radioResident4 = 2131558573;
			
			// aapt resource value: 0x7f0d00ae
			public const int radioResident5 = 2131558574;
			
			// aapt resource value: 0x7f0d00af
			public const int radioResident6 = 2131558575;
			
			// aapt resource value: 0x7f0d00c2
			public const int radioRowHouse = 2131558594;
			
			// aapt resource value: 0x7f0d00c5
			public const int radioYes = 2131558597;
			
			// aapt resource value: 0x7f0d0065
			public const int rectangle = 2131558501;
			
			// aapt resource value: 0x7f0d0113
			public const int recyclerBonus = 2131558675;
			
			// aapt resource value: 0x7f0d0133
			public const int recyclerChainList = 2131558707;
			
			// aapt resource value: 0x7f0d01ee
			public const int recyclerStores = 2131558894;
			
			// aapt resource value: 0x7f0d01ed
			public const int recyclerView = 2131558893;
			
			// aapt resource value: 0x7f0d0176
			public const int relId = 2131558774;
			
			// aapt resource value: 0x7f0d0183
			public const int relativeLayout1 = 2131558787;
			
			// aapt resource value: 0x7f0d0054
			public const int right = 2131558484;
			
			// aapt resource value: 0x7f0d01d1
			public const int right_icon = 2131558865;
			
			// aapt resource value: 0x7f0d01cd
			public const int right_side = 2131558861;
			
			// aapt resource value: 0x7f0d0020
			public const int satellite = 2131558432;
			
			// aapt resource value: 0x7f0d000c
			public const int save_image_matrix = 2131558412;
			
			// aapt resource value: 0x7f0d000d
			public const int save_non_transition_alpha = 2131558413;
			
			// aapt resource value: 0x7f0d000e
			public const int save_scale_type = 2131558414;
			
			// aapt resource value: 0x7f0d0034
			public const int screen = 2131558452;
			
			// aapt resource value: 0x7f0d004d
			public const int scroll = 2131558477;
			
			// aapt resource value: 0x7f0d0084
			public const int scrollIndicatorDown = 2131558532;
			
			// aapt resource value: 0x7f0d0080
			public const int scrollIndicatorUp = 2131558528;
			
			// aapt resource value: 0x7f0d0081
			public const int scrollView = 2131558529;
			
			// aapt resource value: 0x7f0d005f
			public const int scrollable = 2131558495;
			
			// aapt resource value: 0x7f0d01fc
			public const int searchView = 2131558908;
			
			// aapt resource value: 0x7f0d0099
			public const int search_badge = 2131558553;
			
			// aapt resource value: 0x7f0d0098
			public const int search_bar = 2131558552;
			
			// aapt resource value: 0x7f0d009a
			public const int search_button = 2131558554;
			
			// aapt resource value: 0x7f0d009f
			public const int search_close_btn = 2131558559;
			
			// aapt resource value: 0x7f0d009b
			public const int search_edit_frame = 2131558555;
			
			// aapt resource value: 0x7f0d00a1
			public const int search_go_btn = 2131558561;
			
			// aapt resource value: 0x7f0d009c
			public const int search_mag_icon = 2131558556;
			
			// aapt resource value: 0x7f0d009d
			public const int search_plate = 2131558557;
			
			// aapt resource value: 0x7f0d009e
			public const int search_src_text = 2131558558;
			
			// aapt resource value: 0x7f0d00a2
			public const int search_voice_btn = 2131558562;
			
			// aapt resource value: 0x7f0d00a3
			public const int select_dialog_listview = 2131558563;
			
			// aapt resource value: 0x7f0d008d
			public const int shortcut = 2131558541;
			
			// aapt resource value: 0x7f0d002e
			public const int showCustom = 2131558446;
			
			// aapt resource value: 0x7f0d002f
			public const int showHome = 2131558447;
			
			// aapt resource value: 0x7f0d0030
			public const int showTitle = 2131558448;
			
			// aapt resource value: 0x7f0d0066
			public const int simpleRipple = 2131558502;
			
			// aapt resource value: 0x7f0d0103
			public const int sliding_tabs = 2131558659;
			
			// aapt resource value: 0x7f0d014a
			public const int smallLabel = 2131558730;
			
			// aapt resource value: 0x7f0d0151
			public const int snackbar_action = 2131558737;
			
			// aapt resource value: 0x7f0d0150
			public const int snackbar_text = 2131558736;
			
			// aapt resource value: 0x7f0d004e
			public const int snap = 2131558478;
			
			// aapt resource value: 0x7f0d0208
			public const int snippet = 2131558920;
			
			// aapt resource value: 0x7f0d007d
			public const int spacer = 2131558525;
			
			// aapt resource value: 0x7f0d0108
			public const int spinnerBirthYear = 2131558664;
			
			// aapt resource value: 0x7f0d0008
			public const int split_action_bar = 2131558408;
			
			// aapt resource value: 0x7f0d01e2
			public const int sqrtFrameLayout = 2131558882;
			
			// aapt resource value: 0x7f0d0035
			public const int src_atop = 2131558453;
			
			// aapt resource value: 0x7f0d0036
			public const int src_in = 2131558454;
			
			// aapt resource value: 0x7f0d0037
			public const int src_over = 2131558455;
			
			// aapt resource value: 0x7f0d0025
			public const int standard = 2131558437;
			
			// aapt resource value: 0x7f0d0055
			public const int start = 2131558485;
			
			// aapt resource value: 0x7f0d017d
			public const int statusBar = 2131558781;
			
			// aapt resource value: 0x7f0d01c8
			public const int status_bar_latest_event_content = 2131558856;
			
			// aapt resource value: 0x7f0d006c
			public const int strikeThru = 2131558508;
			
			// aapt resource value: 0x7f0d008f
			public const int submenuarrow = 2131558543;
			
			// aapt resource value: 0x7f0d00a0
			public const int submit_area = 2131558560;
			
			// aapt resource value: 0x7f0d01f0
			public const int surface_view = 2131558896;
			
			// aapt resource value: 0x7f0d0165
			public const int tabLine = 2131558757;
			
			// aapt resource value: 0x7f0d002b
			public const int tabMode = 2131558443;
			
			// aapt resource value: 0x7f0d0166
			public const int tab_layout_imageview = 2131558758;
			
			// aapt resource value: 0x7f0d0019
			public const int tag_transition_group = 2131558425;
			
			// aapt resource value: 0x7f0d0021
			public const int terrain = 2131558433;
			
			// aapt resource value: 0x7f0d001a
			public const int text = 2131558426;
			
			// aapt resource value: 0x7f0d01fd
			public const int text1 = 2131558909;
			
			// aapt resource value: 0x7f0d001b
			public const int text2 = 2131558427;
			
			// aapt resource value: 0x7f0d0083
			public const int textSpacerNoButtons = 2131558531;
			
			// aapt resource value: 0x7f0d0082
			public const int textSpacerNoTitle = 2131558530;
			
			// aapt resource value: 0x7f0d0179
			public const int textView = 2131558777;
			
			// aapt resource value: 0x7f0d0178
			public const int textViewBig = 2131558776;
			
			// aapt resource value: 0x7f0d00f5
			public const int text_headline = 2131558645;
			
			// aapt resource value: 0x7f0d0157
			public const int text_input_password_toggle = 2131558743;
			
			// aapt resource value: 0x7f0d0014
			public const int textinput_counter = 2131558420;
			
			// aapt resource value: 0x7f0d0015
			public const int textinput_error = 2131558421;
			
			// aapt resource value: 0x7f0d01f3
			public const int thumbnail = 2131558899;
			
			// aapt resource value: 0x7f0d01f2
			public const int thumbnailImage = 2131558898;
			
			// aapt resource value: 0x7f0d01f1
			public const int thumbnailPanel = 2131558897;
			
			// aapt resource value: 0x7f0d01ce
			public const int time = 2131558862;
			
			// aapt resource value: 0x7f0d001c
			public const int title = 2131558428;
			
			// aapt resource value: 0x7f0d008a
			public const int titleDividerNoCustom = 2131558538;
			
			// aapt resource value: 0x7f0d0088
			public const int title_template = 2131558536;
			
			// aapt resource value: 0x7f0d0168
			public const int toggleGroup = 2131558760;
			
			// aapt resource value: 0x7f0d00a4
			public const int toolbar = 2131558564;
			
			// aapt resource value: 0x7f0d0049
			public const int top = 2131558473;
			
			// aapt resource value: 0x7f0d0087
			public const int topPanel = 2131558535;
			
			// aapt resource value: 0x7f0d014e
			public const int touch_outside = 2131558734;
			
			// aapt resource value: 0x7f0d000f
			public const int transition_current_scene = 2131558415;
			
			// aapt resource value: 0x7f0d0010
			public const int transition_layout_save = 2131558416;
			
			// aapt resource value: 0x7f0d0011
			public const int transition_position = 2131558417;
			
			// aapt resource value: 0x7f0d0012
			public const int transition_scene_layoutid_cache = 2131558418;
			
			// aapt resource value: 0x7f0d0013
			public const int transition_transform = 2131558419;
			
			// aapt resource value: 0x7f0d0067
			public const int triangle = 2131558503;
			
			// aapt resource value: 0x7f0d0144
			public const int tvName = 2131558724;
			
			// aapt resource value: 0x7f0d0145
			public const int tvValue = 2131558725;
			
			// aapt resource value: 0x7f0d0129
			public const int txTitleChain = 2131558697;
			
			// aapt resource value: 0x7f0d0139
			public const int txtAddress = 2131558713;
			
			// aapt resource value: 0x7f0d010e
			public const int txtAmount = 2131558670;
			
			// aapt resource value: 0x7f0d0159
			public const int txtBankAxept = 2131558745;
			
			// aapt resource value: 0x7f0d015a
			public const int txtBankAxeptDescription = 2131558746;
			
			// aapt resource value: 0x7f0d01bb
			public const int txtBankForUtbet = 2131558843;
			
			// aapt resource value: 0x7f0d00df
			public const int txtBirthdate = 2131558623;
			
			// aapt resource value: 0x7f0d0119
			public const int txtBonus = 2131558681;
			
			// aapt resource value: 0x7f0d012b
			public const int txtBonusSummary = 2131558699;
			
			// aapt resource value: 0x7f0d012a
			public const int txtBonusTitle = 2131558698;
			
			// aapt resource value: 0x7f0d00b7
			public const int txtCarInHouse = 2131558583;
			
			// aapt resource value: 0x7f0d00d2
			public const int txtCard = 2131558610;
			
			// aapt resource value: 0x7f0d0148
			public const int txtCardItem = 2131558728;
			
			// aapt resource value: 0x7f0d015f
			public const int txtCardList = 2131558751;
			
			// aapt resource value: 0x7f0d0196
			public const int txtCardMemNumber = 2131558806;
			
			// aapt resource value: 0x7f0d00ff
			public const int txtCardNumber = 2131558655;
			
			// aapt resource value: 0x7f0d01c1
			public const int txtCardType = 2131558849;
			
			// aapt resource value: 0x7f0d0130
			public const int txtChainText = 2131558704;
			
			// aapt resource value: 0x7f0d0131
			public const int txtChainUrl = 2131558705;
			
			// aapt resource value: 0x7f0d01ec
			public const int txtContent = 2131558892;
			
			// aapt resource value: 0x7f0d015c
			public const int txtCreditCard = 2131558748;
			
			// aapt resource value: 0x7f0d015d
			public const int txtCreditCardDescription = 2131558749;
			
			// aapt resource value: 0x7f0d0116
			public const int txtDate = 2131558678;
			
			// aapt resource value: 0x7f0d00c9
			public const int txtDesc = 2131558601;
			
			// aapt resource value: 0x7f0d020e
			public const int txtDescr = 2131558926;
			
			// aapt resource value: 0x7f0d01e7
			public const int txtDescription = 2131558887;
			
			// aapt resource value: 0x7f0d018c
			public const int txtDistance = 2131558796;
			
			// aapt resource value: 0x7f0d01e1
			public const int txtDistanceGuide = 2131558881;
			
			// aapt resource value: 0x7f0d0135
			public const int txtDistanceToStore = 2131558709;
			
			// aapt resource value: 0x7f0d010b
			public const int txtEditText = 2131558667;
			
			// aapt resource value: 0x7f0d00db
			public const int txtEmail = 2131558619;
			
			// aapt resource value: 0x7f0d011a
			public const int txtEmpty = 2131558682;
			
			// aapt resource value: 0x7f0d0192
			public const int txtExpired = 2131558802;
			
			// aapt resource value: 0x7f0d013d
			public const int txtFax = 2131558717;
			
			// aapt resource value: 0x7f0d0143
			public const int txtHelp = 2131558723;
			
			// aapt resource value: 0x7f0d0137
			public const int txtHour = 2131558711;
			
			// aapt resource value: 0x7f0d00be
			public const int txtHouse = 2131558590;
			
			// aapt resource value: 0x7f0d012f
			public const int txtIngress = 2131558703;
			
			// aapt resource value: 0x7f0d00c3
			public const int txtLeisureHouse = 2131558595;
			
			// aapt resource value: 0x7f0d0194
			public const int txtMember = 2131558804;
			
			// aapt resource value: 0x7f0d01bd
			public const int txtMembershipCard = 2131558845;
			
			// aapt resource value: 0x7f0d01bf
			public const int txtMembershipCardNumber = 2131558847;
			
			// aapt resource value: 0x7f0d00e4
			public const int txtMobile = 2131558628;
			
			// aapt resource value: 0x7f0d00dd
			public const int txtMobilePhone = 2131558621;
			
			// aapt resource value: 0x7f0d00d9
			public const int txtName = 2131558617;
			
			// aapt resource value: 0x7f0d01e6
			public const int txtOfferText = 2131558886;
			
			// aapt resource value: 0x7f0d0204
			public const int txtOpeningHours = 2131558916;
			
			// aapt resource value: 0x7f0d01dc
			public const int txtPage = 2131558876;
			
			// aapt resource value: 0x7f0d016e
			public const int txtPassword = 2131558766;
			
			// aapt resource value: 0x7f0d01e8
			public const int txtPhone = 2131558888;
			
			// aapt resource value: 0x7f0d00d4
			public const int txtPost = 2131558612;
			
			// aapt resource value: 0x7f0d0203
			public const int txtPostCode = 2131558915;
			
			// aapt resource value: 0x7f0d01e5
			public const int txtPrice = 2131558885;
			
			// aapt resource value: 0x7f0d0118
			public const int txtPurchase = 2131558680;
			
			// aapt resource value: 0x7f0d012d
			public const int txtRabattSummary = 2131558701;
			
			// aapt resource value: 0x7f0d012e
			public const int txtRabattText = 2131558702;
			
			// aapt resource value: 0x7f0d012c
			public const int txtRabattTitle = 2131558700;
			
			// aapt resource value: 0x7f0d0210
			public const int txtRePassword = 2131558928;
			
			// aapt resource value: 0x7f0d00b1
			public const int txtResident1 = 2131558577;
			
			// aapt resource value: 0x7f0d00b2
			public const int txtResident2 = 2131558578;
			
			// aapt resource value: 0x7f0d00b3
			public const int txtResident3 = 2131558579;
			
			// aapt resource value: 0x7f0d00b4
			public const int txtResident4 = 2131558580;
			
			// aapt resource value: 0x7f0d00b5
			public const int txtResident5 = 2131558581;
			
			// aapt resource value: 0x7f0d00b6
			public const int txtResident6 = 2131558582;
			
			// aapt resource value: 0x7f0d00a7
			public const int txtResidents = 2131558567;
			
			// aapt resource value: 0x7f0d01e9
			public const int txtSms = 2131558889;
			
			// aapt resource value: 0x7f0d0202
			public const int txtStoreBranch = 2131558914;
			
			// aapt resource value: 0x7f0d0206
			public const int txtStoreDesc = 2131558918;
			
			// aapt resource value: 0x7f0d0134
			public const int txtStoreName = 2131558708;
			
			// aapt resource value: 0x7f0d0205
			public const int txtSummary = 2131558917;
			
			// aapt resource value: 0x7f0d020c
			public const int txtTabItem = 2131558924;
			
			// aapt resource value: 0x7f0d013b
			public const int txtTelefon = 2131558715;
			
			// aapt resource value: 0x7f0d0115
			public const int txtTitle = 2131558677;
			
			// aapt resource value: 0x7f0d010c
			public const int txtUserName = 2131558668;
			
			// aapt resource value: 0x7f0d01c2
			public const int txtValidUtil = 2131558850;
			
			// aapt resource value: 0x7f0d0068
			public const int underline = 2131558504;
			
			// aapt resource value: 0x7f0d0038
			public const int uniform = 2131558456;
			
			// aapt resource value: 0x7f0d0009
			public const int up = 2131558409;
			
			// aapt resource value: 0x7f0d0031
			public const int useLogo = 2131558449;
			
			// aapt resource value: 0x7f0d0114
			public const int view1 = 2131558676;
			
			// aapt resource value: 0x7f0d0117
			public const int view2 = 2131558679;
			
			// aapt resource value: 0x7f0d01b9
			public const int viewBankForUtbetContainer = 2131558841;
			
			// aapt resource value: 0x7f0d00b8
			public const int viewCard = 2131558584;
			
			// aapt resource value: 0x7f0d0123
			public const int viewContainer = 2131558691;
			
			// aapt resource value: 0x7f0d00a5
			public const int viewContent = 2131558565;
			
			// aapt resource value: 0x7f0d017f
			public const int viewHeader = 2131558783;
			
			// aapt resource value: 0x7f0d0188
			public const int viewLine = 2131558792;
			
			// aapt resource value: 0x7f0d00cc
			public const int viewMerge = 2131558604;
			
			// aapt resource value: 0x7f0d0106
			public const int viewPager = 2131558662;
			
			// aapt resource value: 0x7f0d00a8
			public const int viewResident = 2131558568;
			
			// aapt resource value: 0x7f0d00b0
			public const int viewResidentContainer = 2131558576;
			
			// aapt resource value: 0x7f0d01fe
			public const int viewSplash = 2131558910;
			
			// aapt resource value: 0x7f0d00f8
			public const int view_header = 2131558648;
			
			// aapt resource value: 0x7f0d0016
			public const int view_offset_helper = 2131558422;
			
			// aapt resource value: 0x7f0d0218
			public const int visible = 2131558936;
			
			// aapt resource value: 0x7f0d01aa
			public const int volume_item_container = 2131558826;
			
			// aapt resource value: 0x7f0d0217
			public const int webContent = 2131558935;
			
			// aapt resource value: 0x7f0d0101
			public const int webView = 2131558657;
			
			// aapt resource value: 0x7f0d00fc
			public const int web_update_details = 2131558652;
			
			// aapt resource value: 0x7f0d0026
			public const int wide = 2131558438;
			
			// aapt resource value: 0x7f0d0047
			public const int withText = 2131558471;
			
			// aapt resource value: 0x7f0d0039
			public const int wrap_content = 2131558457;
			
			// aapt resource value: 0x7f0d00ec
			public const int wrapper_attachments = 2131558636;
			
			// aapt resource value: 0x7f0d00e7
			public const int wrapper_feedback = 2131558631;
			
			// aapt resource value: 0x7f0d00e6
			public const int wrapper_feedback_scroll = 2131558630;
			
			// aapt resource value: 0x7f0d00ef
			public const int wrapper_messages = 2131558639;
			
			// aapt resource value: 0x7f0d00f1
			public const int wrapper_messages_buttons = 2131558641;
			
			// aapt resource value: 0x7f0d01f6
			public const int youtubeContainer = 2131558902;
			
			// aapt resource value: 0x7f0d01f8
			public const int youtubeFragment = 2131558904;
			
			// aapt resource value: 0x7f0d01f7
			public const int youtubeView = 2131558903;
			
			/// <summary>
			/// Runs once, before the first use of a non-constant member of Id or the first
			/// reflective access to the type. Reading one of the const fields above does not
			/// trigger it, because C# copies const values into the calling code at compile time.
			/// </summary>
			static Id()
			{
				// Calls into the Xamarin.Android runtime so the id values are updated at run time.
				// A const field used directly has already been compiled into its callers and keeps
				// that value, so only code that reads these values at run time (for example
				// through reflection) sees the update.
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			/// <summary>
			/// Private so Id can never be instantiated. It only groups constants, and an instance
			/// would hold no state.
			/// </summary>
			private Id()
			{
			}
		}
		
		public partial class Integer
		{
			// aapt resource value: 0x7f0b0004
			public const int abc_config_activityDefaultDur = 2131427332;
			
			// aapt resource value: 0x7f0b0005
			public const int abc_config_activityShortDur = 2131427333;
			
			// aapt resource value: 0x7f0b0009
			public const int app_bar_elevation_anim_duration = 2131427337;
			
			// aapt resource value: 0x7f0b000a
			public const int bottom_sheet_slide_duration = 2131427338;
			
			// aapt resource value: 0x7f0b0006
			public const int cancel_button_image_alpha = 2131427334;
			
			// aapt resource value: 0x7f0b000e
			public const int card_flip_time_full = 2131427342;
			
			// aapt resource value: 0x7f0b000f
			public const int card_flip_time_half = 2131427343;
			
			// aapt resource value: 0x7f0b0007
			public const int config_tooltipAnimTime = 2131427335;
			
			// aapt resource value: 0x7f0b0010
			public const int default_circle_indicator_orientation = 2131427344;
			
			// aapt resource value: 0x7f0b0011
			public const int default_title_indicator_footer_indicator_style = 2131427345;
			
			// aapt resource value: 0x7f0b0012
			public const int default_title_indicator_line_position = 2131427346;
			
			// aapt resource value: 0x7f0b0013
			public const int default_underline_indicator_fade_delay = 2131427347;
			
			// aapt resource value: 0x7f0b0014
			public const int default_underline_indicator_fade_length = 2131427348;
			
			// aapt resource value: 0x7f0b0008
			public const int design_snackbar_text_max_lines = 2131427336;
			
			// aapt resource value: 0x7f0b0000
			public const int google_play_services_version = 2131427328;
			
			// aapt resource value: 0x7f0b000b
			public const int hide_password_duration = 2131427339;
			
			// aapt resource value: 0x7f0b0001
			public const int mr_controller_volume_group_list_animation_duration_ms = 2131427329;
			
			// aapt resource value: 0x7f0b0002
			public const int mr_controller_volume_group_list_fade_in_duration_ms = 2131427330;
			
			// aapt resource value: 0x7f0b0003
			public const int mr_controller_volume_group_list_fade_out_duration_ms = 2131427331;
			
			// aapt resource value: 0x7f0b000c
			public const int show_password_duration = 2131427340;
			
			// aapt resource value: 0x7f0b000d
			public const int status_bar_notification_info_maxnum = 2131427341;
			
			/// <summary>
			/// Same rule as for Id. The constants below are inlined into their callers, so reading
			/// one does not run this static constructor; only other access to the Integer type
			/// does.
			/// </summary>
			static Integer()
			{
				// Same runtime call as in Id. All ids in this class share the 0x7f package byte
				// and the 0x0b type byte, with the entry in the low 16 bits. For example,
				// 0x7f0b0000 is 2131427328 (google_play_services_version) and 0x7f0b0014 is
				// 2131427348.
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			/// <summary>
			/// Prevents instances. Integer exists only to group the integer resource ids.
			/// </summary>
			private Integer()
			{
			}
		}
		
		public partial class Interpolator
		{
			// aapt resource value: 0x7f070000
			public const int mr_fast_out_slow_in = 2131165184;
			
			// aapt resource value: 0x7f070001
			public const int mr_linear_out_slow_in = 2131165185;
			
			/// <summary>
			/// Runs before the first non-constant access to Interpolator, as in the other nested
			/// classes. The two constants are inlined and do not trigger it.
			/// </summary>
			static Interpolator()
			{
				// Same runtime update as in Id and Integer. The ids here use type byte 0x07, so
				// 0x7f070000 is 2131165184 and the next entry is one higher, at 2131165185.
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			/// <summary>
			/// Prevents instances. Interpolator only groups the two animation curve ids.
			/// </summary>
			private Interpolator()
			{
			}
		}
	}
}
#pragma warning restore 1591
