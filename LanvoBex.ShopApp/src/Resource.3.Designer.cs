namespace LanvoBex.ShopApp
{
    public partial class Resource
    {
        public partial class String
        {

            public const int abc_action_bar_home_description = 2131689473;

            public const int abc_action_bar_up_description = 2131689474;

            public const int abc_action_menu_overflow_description = 2131689475;

            public const int abc_action_mode_done = 2131689476;

            public const int abc_activitychooserview_choose_application = 2131689478;

            public const int abc_activity_chooser_view_see_all = 2131689477;

            public const int abc_capital_off = 2131689479;

            public const int abc_capital_on = 2131689480;

            public const int abc_menu_alt_shortcut_label = 2131689481;

            public const int abc_menu_ctrl_shortcut_label = 2131689482;

            public const int abc_menu_delete_shortcut_label = 2131689483;

            public const int abc_menu_enter_shortcut_label = 2131689484;

            public const int abc_menu_function_shortcut_label = 2131689485;

            public const int abc_menu_meta_shortcut_label = 2131689486;

            public const int abc_menu_shift_shortcut_label = 2131689487;

            public const int abc_menu_space_shortcut_label = 2131689488;

            public const int abc_menu_sym_shortcut_label = 2131689489;

            public const int abc_prepend_shortcut_label = 2131689490;

            public const int abc_searchview_description_clear = 2131689492;

            public const int abc_searchview_description_query = 2131689493;

            public const int abc_searchview_description_search = 2131689494;

            public const int abc_searchview_description_submit = 2131689495;

            public const int abc_searchview_description_voice = 2131689496;

            public const int abc_search_hint = 2131689491;

            public const int abc_shareactionprovider_share_with = 2131689497;

            public const int abc_shareactionprovider_share_with_application = 2131689498;

            public const int abc_toolbar_collapse_description = 2131689499;

            public const int action_settings = 2131689500;

            public const int amap_map3d_app_name = 2131689501;

            public const int androidx_startup = 2131689502;

            public const int appbar_scrolling_view_behavior = 2131689504;

            public const int app_name = 2131689503;

            public const int bank_of_card = 2131689505;

            public const int bottomsheet_action_collapse = 2131689507;

            public const int bottomsheet_action_expand = 2131689508;

            public const int bottomsheet_action_expand_halfway = 2131689509;

            public const int bottomsheet_drag_handle_clicked = 2131689510;

            public const int bottomsheet_drag_handle_content_description = 2131689511;

            public const int bottom_sheet_behavior = 2131689506;

            public const int brokerage = 2131689512;

            public const int call_ums_support = 2131689513;

            public const int cancel = 2131689514;

            public const int cancel_coupon = 2131689515;

            public const int card_title = 2131689516;

            public const int character_counter_content_description = 2131689517;

            public const int character_counter_overflowed_content_description = 2131689518;

            public const int character_counter_pattern = 2131689519;

            public const int check_response_error = 2131689520;

            public const int clear_text_end_icon_content_description = 2131689521;

            public const int code_count_down_remind_end = 2131689522;

            public const int code_count_down_remind_start = 2131689523;

            public const int code_count_down_update_toast_more = 2131689524;

            public const int comunication_error = 2131689525;

            public const int confirm = 2131689526;

            public const int confirm_cancel_input_password = 2131689527;

            public const int confirm_keep_input_password = 2131689528;

            public const int confirm_pay = 2131689529;

            public const int confirm_to_pay = 2131689530;

            public const int connect_error = 2131689531;

            public const int connect_internet = 2131689532;

            public const int connect_internet_special = 2131689533;

            public const int connect_timeout = 2131689534;

            public const int copy_toast_msg = 2131689535;

            public const int coupon_amount_txt = 2131689536;

            public const int coupon_tab_title_enable = 2131689537;

            public const int coupon_tab_title_expired = 2131689538;

            public const int coupon_tab_title_used = 2131689539;

            public const int default_pay_type = 2131689540;

            public const int device_default_name = 2131689541;

            public const int device_item_default_time = 2131689542;

            public const int device_other = 2131689543;

            public const int device_running = 2131689544;

            public const int download_seed_first = 2131689545;

            public const int empty_response = 2131689546;

            public const int enter_scancode_web_page_title = 2131689547;

            public const int error_a11y_label = 2131689561;

            public const int error_icon_content_description = 2131689562;

            public const int err_auth_dented = 2131689548;

            public const int err_ban = 2131689549;

            public const int err_client_uninstall = 2131689550;

            public const int err_comm = 2131689551;

            public const int err_ok = 2131689552;

            public const int err_order_duplicate = 2131689553;

            public const int err_order_process = 2131689554;

            public const int err_param = 2131689555;

            public const int err_pay_fail = 2131689556;

            public const int err_sent_fail = 2131689557;

            public const int err_unknow = 2131689558;

            public const int err_unsupport = 2131689559;

            public const int err_user_cancel = 2131689560;

            public const int exit = 2131689563;

            public const int exposed_dropdown_menu_content_description = 2131689564;

            public const int fab_transformation_scrim_behavior = 2131689565;

            public const int fab_transformation_sheet_behavior = 2131689566;

            public const int fallback_menu_item_copy_link = 2131689567;

            public const int fallback_menu_item_open_in_browser = 2131689568;

            public const int fallback_menu_item_share_link = 2131689569;

            public const int findNewVersion = 2131689570;

            public const int findNewVersion_must = 2131689571;

            public const int forget_pwd = 2131689572;

            public const int format_count_down = 2131689573;

            public const int format_full_screen_paycode = 2131689574;

            public const int format_num_coupon = 2131689575;

            public const int format_password_less_amt = 2131689576;

            public const int giveup = 2131689579;

            public const int give_up_pay = 2131689577;

            public const int give_up_pay_title = 2131689578;

            public const int hide_bottom_view_on_scroll_behavior = 2131689580;

            public const int home_page_bind_card = 2131689581;

            public const int home_page_detail = 2131689582;

            public const int home_page_devices = 2131689583;

            public const int icon_content_description = 2131689584;

            public const int innerconfig_error = 2131689585;

            public const int input_password = 2131689586;

            public const int input_username = 2131689587;

            public const int install_tile = 2131689588;

            public const int item_view_role_description = 2131689589;

            public const int label_version = 2131689590;

            public const int library_name = 2131689591;

            public const int loading = 2131689592;

            public const int loadingError = 2131689593;

            public const int location_get_fail_prompt = 2131689597;

            public const int location_get_fail_prompt_select = 2131689598;

            public const int location_get_fail_title = 2131689599;

            public const int location_GPS_disable_confirmBt = 2131689594;

            public const int location_GPS_disable_prompt = 2131689595;

            public const int location_GPS_disable_title = 2131689596;

            public const int login_btn = 2131689600;

            public const int login_forget_password = 2131689601;

            public const int login_password_hint = 2131689602;

            public const int login_register = 2131689603;

            public const int login_username_hint = 2131689604;

            public const int m3_sys_motion_easing_emphasized = 2131689605;

            public const int m3_sys_motion_easing_emphasized_accelerate = 2131689606;

            public const int m3_sys_motion_easing_emphasized_decelerate = 2131689607;

            public const int m3_sys_motion_easing_emphasized_path_data = 2131689608;

            public const int m3_sys_motion_easing_legacy = 2131689609;

            public const int m3_sys_motion_easing_legacy_accelerate = 2131689610;

            public const int m3_sys_motion_easing_legacy_decelerate = 2131689611;

            public const int m3_sys_motion_easing_linear = 2131689612;

            public const int m3_sys_motion_easing_standard = 2131689613;

            public const int m3_sys_motion_easing_standard_accelerate = 2131689614;

            public const int m3_sys_motion_easing_standard_decelerate = 2131689615;

            public const int material_clock_display_divider = 2131689616;

            public const int material_clock_toggle_content_description = 2131689617;

            public const int material_hour_selection = 2131689618;

            public const int material_hour_suffix = 2131689619;

            public const int material_minute_selection = 2131689620;

            public const int material_minute_suffix = 2131689621;

            public const int material_motion_easing_accelerated = 2131689622;

            public const int material_motion_easing_decelerated = 2131689623;

            public const int material_motion_easing_emphasized = 2131689624;

            public const int material_motion_easing_linear = 2131689625;

            public const int material_motion_easing_standard = 2131689626;

            public const int material_slider_range_end = 2131689627;

            public const int material_slider_range_start = 2131689628;

            public const int material_timepicker_am = 2131689629;

            public const int material_timepicker_clock_mode_description = 2131689630;

            public const int material_timepicker_hour = 2131689631;

            public const int material_timepicker_minute = 2131689632;

            public const int material_timepicker_pm = 2131689633;

            public const int material_timepicker_select_time = 2131689634;

            public const int material_timepicker_text_input_mode_description = 2131689635;

            public const int maui_empty_unused = 2131689636;

            public const int merchantId_empty_prompt = 2131689637;

            public const int merchantUserId_empty_prompt = 2131689638;

            public const int mobile_empty_prompt = 2131689639;

            public const int mobile_error_prompt = 2131689640;

            public const int modify_phone_number = 2131689641;

            public const int modify_phone_number_success = 2131689642;

            public const int mtrl_badge_numberless_content_description = 2131689643;

            public const int mtrl_checkbox_button_icon_path_checked = 2131689644;

            public const int mtrl_checkbox_button_icon_path_group_name = 2131689645;

            public const int mtrl_checkbox_button_icon_path_indeterminate = 2131689646;

            public const int mtrl_checkbox_button_icon_path_name = 2131689647;

            public const int mtrl_checkbox_button_path_checked = 2131689648;

            public const int mtrl_checkbox_button_path_group_name = 2131689649;

            public const int mtrl_checkbox_button_path_name = 2131689650;

            public const int mtrl_checkbox_button_path_unchecked = 2131689651;

            public const int mtrl_checkbox_state_description_checked = 2131689652;

            public const int mtrl_checkbox_state_description_indeterminate = 2131689653;

            public const int mtrl_checkbox_state_description_unchecked = 2131689654;

            public const int mtrl_chip_close_icon_content_description = 2131689655;

            public const int mtrl_exceed_max_badge_number_content_description = 2131689656;

            public const int mtrl_exceed_max_badge_number_suffix = 2131689657;

            public const int mtrl_picker_a11y_next_month = 2131689658;

            public const int mtrl_picker_a11y_prev_month = 2131689659;

            public const int mtrl_picker_announce_current_selection = 2131689660;

            public const int mtrl_picker_cancel = 2131689661;

            public const int mtrl_picker_confirm = 2131689662;

            public const int mtrl_picker_date_header_selected = 2131689663;

            public const int mtrl_picker_date_header_title = 2131689664;

            public const int mtrl_picker_date_header_unselected = 2131689665;

            public const int mtrl_picker_day_of_week_column_header = 2131689666;

            public const int mtrl_picker_invalid_format = 2131689667;

            public const int mtrl_picker_invalid_format_example = 2131689668;

            public const int mtrl_picker_invalid_format_use = 2131689669;

            public const int mtrl_picker_invalid_range = 2131689670;

            public const int mtrl_picker_navigate_to_year_description = 2131689671;

            public const int mtrl_picker_out_of_range = 2131689672;

            public const int mtrl_picker_range_header_only_end_selected = 2131689673;

            public const int mtrl_picker_range_header_only_start_selected = 2131689674;

            public const int mtrl_picker_range_header_selected = 2131689675;

            public const int mtrl_picker_range_header_title = 2131689676;

            public const int mtrl_picker_range_header_unselected = 2131689677;

            public const int mtrl_picker_save = 2131689678;

            public const int mtrl_picker_text_input_date_hint = 2131689679;

            public const int mtrl_picker_text_input_date_range_end_hint = 2131689680;

            public const int mtrl_picker_text_input_date_range_start_hint = 2131689681;

            public const int mtrl_picker_text_input_day_abbr = 2131689682;

            public const int mtrl_picker_text_input_month_abbr = 2131689683;

            public const int mtrl_picker_text_input_year_abbr = 2131689684;

            public const int mtrl_picker_toggle_to_calendar_input_mode = 2131689685;

            public const int mtrl_picker_toggle_to_day_selection = 2131689686;

            public const int mtrl_picker_toggle_to_text_input_mode = 2131689687;

            public const int mtrl_picker_toggle_to_year_selection = 2131689688;

            public const int mtrl_switch_thumb_group_name = 2131689689;

            public const int mtrl_switch_thumb_path_checked = 2131689690;

            public const int mtrl_switch_thumb_path_morphing = 2131689691;

            public const int mtrl_switch_thumb_path_name = 2131689692;

            public const int mtrl_switch_thumb_path_pressed = 2131689693;

            public const int mtrl_switch_thumb_path_unchecked = 2131689694;

            public const int mtrl_switch_track_decoration_path = 2131689695;

            public const int mtrl_switch_track_path = 2131689696;

            public const int mtrl_timepicker_cancel = 2131689697;

            public const int mtrl_timepicker_confirm = 2131689698;

            public const int nav_app_bar_navigate_up_description = 2131689699;

            public const int nav_app_bar_open_drawer_description = 2131689700;

            public const int net_request_error = 2131689701;

            public const int no_period = 2131689702;

            public const int offline_nfc_prompt = 2131689703;

            public const int offline_pay_prompt = 2131689704;

            public const int open_nfc_prompt = 2131689705;

            public const int order_amount = 2131689706;

            public const int order_amount_install = 2131689707;

            public const int order_number = 2131689708;

            public const int organization_confirm = 2131689709;

            public const int overflow_tab_title = 2131689710;

            public const int page_pay_read_default_num = 2131689711;

            public const int page_pay_text_title = 2131689712;

            public const int page_pay_title = 2131689713;

            public const int params_empty_prompt = 2131689718;

            public const int param_cancel = 2131689714;

            public const int param_cancel_risk_block = 2131689715;

            public const int param_fault = 2131689716;

            public const int param_success = 2131689717;

            public const int password_input = 2131689719;

            public const int password_toggle_content_description = 2131689720;

            public const int path_password_eye = 2131689721;

            public const int path_password_eye_mask_strike_through = 2131689722;

            public const int path_password_eye_mask_visible = 2131689723;

            public const int path_password_strike_through = 2131689724;

            public const int pay_again = 2131689725;

            public const int pay_amount = 2131689726;

            public const int pay_code = 2131689727;

            public const int pay_code_order_state_paying_loading_title = 2131689728;

            public const int pay_code_update_err_default_title = 2131689729;

            public const int pay_code_used_dialog_dialog_return = 2131689730;

            public const int pay_code_used_dialog_pay_again = 2131689731;

            public const int pay_code_used_dialog_title = 2131689732;

            public const int pay_query = 2131689733;

            public const int pay_remind = 2131689734;

            public const int pay_success_dialog_finish = 2131689735;

            public const int pay_success_dialog_no_receipt = 2131689736;

            public const int pay_success_dialog_pay_again = 2131689737;

            public const int pay_success_dialog_title = 2131689738;

            public const int pay_success_online_dialog_return = 2131689739;

            public const int pay_success_online_dialog_title = 2131689740;

            public const int pay_way = 2131689741;

            public const int phone_number = 2131689742;

            public const int pos_pay_status_0000 = 2131689743;

            public const int pos_pay_status_1000 = 2131689744;

            public const int pos_pay_status_1011 = 2131689745;

            public const int pos_pay_status_1019 = 2131689746;

            public const int pos_pwd_display_yiqianbao = 2131689747;

            public const int ppplugin_accountpay_prompt = 2131689748;

            public const int ppplugin_accountpay_prompt_unable = 2131689749;

            public const int ppplugin_addcard_cardnum_hint = 2131689760;

            public const int ppplugin_addcard_card_hint = 2131689759;

            public const int ppplugin_addcard_keepcard_prompt = 2131689761;

            public const int ppplugin_addcard_notice_prompt = 2131689762;

            public const int ppplugin_add_cardnum_title = 2131689758;

            public const int ppplugin_add_card_input_prompt = 2131689750;

            public const int ppplugin_add_card_input_wrong_prompt = 2131689751;

            public const int ppplugin_add_card_num_prompt = 2131689752;

            public const int ppplugin_add_card_supportcard_credit = 2131689753;

            public const int ppplugin_add_card_supportcard_debit = 2131689754;

            public const int ppplugin_add_card_supportcard_prepaid = 2131689755;

            public const int ppplugin_add_card_supportcard_prompt = 2131689756;

            public const int ppplugin_add_card_username_hint = 2131689757;

            public const int ppplugin_bindcard_add_prompt = 2131689763;

            public const int ppplugin_bindcard_empty_prompt = 2131689764;

            public const int ppplugin_bindcard_success_prompt = 2131689765;

            public const int ppplugin_bindphone_prompt = 2131689766;

            public const int ppplugin_brackets_prompt_left = 2131689767;

            public const int ppplugin_brackets_prompt_right = 2131689768;

            public const int ppplugin_cardinfo_card_prompt_after = 2131689771;

            public const int ppplugin_cardinfo_card_prompt_front = 2131689772;

            public const int ppplugin_cardname_empty_prompt = 2131689773;

            public const int ppplugin_cardphonenum_empty_prompt = 2131689774;

            public const int ppplugin_cardphonenum_error_prompt = 2131689775;

            public const int ppplugin_cardtail_prompt = 2131689776;

            public const int ppplugin_card_notfit_name_prompt = 2131689769;

            public const int ppplugin_card_notfit_name_prompt_beijing_bank = 2131689770;

            public const int ppplugin_certno_empty_prompt = 2131689777;

            public const int ppplugin_certno_error_prompt = 2131689778;

            public const int ppplugin_checkcard_fail_prompt = 2131689779;

            public const int ppplugin_codepage_title = 2131689780;

            public const int ppplugin_confirm_pwd_empty_prompt = 2131689781;

            public const int ppplugin_confirm_pwd_hint = 2131689782;

            public const int ppplugin_confirm_pwd_length_prompt = 2131689783;

            public const int ppplugin_confirm_pwd_prompt = 2131689784;

            public const int ppplugin_cvn2_empty_prompt = 2131689785;

            public const int ppplugin_cvn2_length_error_prompt = 2131689786;

            public const int ppplugin_device_delete_prompt = 2131689787;

            public const int ppplugin_dialog_amount = 2131689788;

            public const int ppplugin_dialog_amount_description = 2131689789;

            public const int ppplugin_dialog_animation_click_title = 2131689790;

            public const int ppplugin_dialog_animation_click_title_desc = 2131689791;

            public const int ppplugin_dialog_animation_click_title_end = 2131689792;

            public const int ppplugin_dialog_animation_click_title_start = 2131689793;

            public const int ppplugin_dialog_animation_title = 2131689794;

            public const int ppplugin_dialog_card = 2131689795;

            public const int ppplugin_dialog_count_down = 2131689796;

            public const int ppplugin_dialog_count_down_display = 2131689797;

            public const int ppplugin_dialog_not_parkcard_hint = 2131689798;

            public const int ppplugin_dialog_pay = 2131689799;

            public const int ppplugin_dialog_purse_app_not_installed_yiqianbao = 2131689800;

            public const int ppplugin_dialog_purse_bankcode_error = 2131689801;

            public const int ppplugin_dialog_purse_not_get_pwdinfo_yiqianbao = 2131689802;

            public const int ppplugin_dialog_purse_not_right_yiqianbao = 2131689803;

            public const int ppplugin_dialog_title = 2131689804;

            public const int ppplugin_disable_coupon_prompt = 2131689805;

            public const int ppplugin_firstvisit_no_network_prompt = 2131689806;

            public const int ppplugin_fittable_bankcardlist_title = 2131689807;

            public const int ppplugin_flag_dollar = 2131689808;

            public const int ppplugin_flag_rmb = 2131689809;

            public const int ppplugin_forgetpwd_prompt = 2131689812;

            public const int ppplugin_forget_password_prompt = 2131689810;

            public const int ppplugin_forget_pos_password_prompt = 2131689811;

            public const int ppplugin_getsmscode_ok_prompt = 2131689816;

            public const int ppplugin_getstringcode_error_prompt = 2131689817;

            public const int ppplugin_get_prompt = 2131689813;

            public const int ppplugin_get_smsverify_fail = 2131689814;

            public const int ppplugin_get_smsverify_ok = 2131689815;

            public const int ppplugin_giveup_pay_prompt = 2131689818;

            public const int ppplugin_gotoset_network_prompt = 2131689819;

            public const int ppplugin_idverify_new_register = 2131689820;

            public const int ppplugin_idverify_title = 2131689821;

            public const int ppplugin_if_giveup_app_or_bindcard_prompt = 2131689822;

            public const int ppplugin_if_giveup_app_prompt = 2131689823;

            public const int ppplugin_if_giveup_bindcard = 2131689824;

            public const int ppplugin_if_giveup_pay = 2131689825;

            public const int ppplugin_if_giveup_pay_prompt = 2131689826;

            public const int ppplugin_inputcardinfo_error_prompt = 2131689855;

            public const int ppplugin_inputcard_service_activation_hint = 2131689852;

            public const int ppplugin_inputcard_service_activation_huaxia_hint = 2131689853;

            public const int ppplugin_inputcard_service_activation_url = 2131689854;

            public const int ppplugin_inputpaypwd_pos_prompt = 2131689856;

            public const int ppplugin_inputpaypwd_prompt = 2131689857;

            public const int ppplugin_inputpwddialog_accbalance_prompt = 2131689858;

            public const int ppplugin_inputpwddialog_coupon_prompt = 2131689859;

            public const int ppplugin_inputpwddialog_title_prompt = 2131689860;

            public const int ppplugin_inputpwddialog_title_pwd = 2131689861;

            public const int ppplugin_inputpwddialog_title_pwd_yiqianbao = 2131689862;

            public const int ppplugin_inputpwddialog_title_verify = 2131689863;

            public const int ppplugin_inputpwddialog_update_seed_prompt = 2131689864;

            public const int ppplugin_input_agreement_and_read_check_prompt = 2131689827;

            public const int ppplugin_input_agreement_check_prompt = 2131689828;

            public const int ppplugin_input_agreement_link_prompt = 2131689829;

            public const int ppplugin_input_agreement_link_prompt_customer_equity = 2131689830;

            public const int ppplugin_input_agreement_link_prompt_qmf_account_pay = 2131689831;

            public const int ppplugin_input_agreement_link_prompt_ums_private = 2131689832;

            public const int ppplugin_input_bankcard_mobile_hint = 2131689833;

            public const int ppplugin_input_cardinfo_cardcvn2_input_prompt = 2131689834;

            public const int ppplugin_input_cardinfo_cardcvn2_prompt = 2131689835;

            public const int ppplugin_input_cardinfo_cardpwd_hint = 2131689836;

            public const int ppplugin_input_cardinfo_cardpwd_prompt = 2131689837;

            public const int ppplugin_input_cardinfo_cardtype_prompt = 2131689838;

            public const int ppplugin_input_cardinfo_certid_hint = 2131689839;

            public const int ppplugin_input_cardinfo_certid_prompt = 2131689840;

            public const int ppplugin_input_cardinfo_phonenum_hint = 2131689841;

            public const int ppplugin_input_cardinfo_phonenum_prompt = 2131689842;

            public const int ppplugin_input_cardinfo_title = 2131689843;

            public const int ppplugin_input_cardinfo_username_hint = 2131689844;

            public const int ppplugin_input_cardinfo_username_prompt = 2131689845;

            public const int ppplugin_input_cardinfo_validatetime_hint = 2131689846;

            public const int ppplugin_input_cardinfo_validatetime_month_prompt = 2131689847;

            public const int ppplugin_input_cardinfo_validatetime_prompt = 2131689848;

            public const int ppplugin_input_cardinfo_validatetime_year_prompt = 2131689849;

            public const int ppplugin_input_quickpayagreement_link_prompt = 2131689850;

            public const int ppplugin_input_smscode_title = 2131689851;

            public const int ppplugin_microfreepwd_amount_prompt = 2131689865;

            public const int ppplugin_microfreepwd_pay_prompt = 2131689866;

            public const int ppplugin_microfreepwd_prompt = 2131689867;

            public const int ppplugin_microfreepwd_switchoff = 2131689868;

            public const int ppplugin_microfreepwd_switchon = 2131689869;

            public const int ppplugin_microfreepwd_use_prompt = 2131689870;

            public const int ppplugin_microfreepwd_use_prompt_left = 2131689871;

            public const int ppplugin_microfreepwd_use_prompt_right = 2131689872;

            public const int ppplugin_modifypaypwd_ok = 2131689873;

            public const int ppplugin_modifypwd_confirm_empty = 2131689874;

            public const int ppplugin_modifypwd_confirm_inputwrong = 2131689875;

            public const int ppplugin_modifypwd_new_empty = 2131689876;

            public const int ppplugin_modifypwd_new_hint = 2131689877;

            public const int ppplugin_modifypwd_new_inputwrong = 2131689878;

            public const int ppplugin_modifypwd_old_empty = 2131689879;

            public const int ppplugin_modifypwd_old_hint = 2131689880;

            public const int ppplugin_modifypwd_old_inputwrong = 2131689881;

            public const int ppplugin_modifypwd_prompt = 2131689882;

            public const int ppplugin_network_exception_prompt = 2131689883;

            public const int ppplugin_new_pwd_prompt = 2131689884;

            public const int ppplugin_next_prompt = 2131689885;

            public const int ppplugin_notcheck_protocal_prompt = 2131689892;

            public const int ppplugin_notdeal_network_prompt = 2131689893;

            public const int ppplugin_not_open_function_prompt = 2131689889;

            public const int ppplugin_not_supportcard_prompt = 2131689891;

            public const int ppplugin_not_support_the_card = 2131689890;

            public const int ppplugin_no_network_prompt = 2131689886;

            public const int ppplugin_no_prompt = 2131689887;

            public const int ppplugin_no_supportcard_list = 2131689888;

            public const int ppplugin_old_pwd_prompt = 2131689894;

            public const int ppplugin_onlinepay_timeout_prompt = 2131689895;

            public const int ppplugin_password_empty_prompt = 2131689896;

            public const int ppplugin_password_fail_prompt = 2131689897;

            public const int ppplugin_password_input_hint = 2131689898;

            public const int ppplugin_password_input_hint_yiqianbao = 2131689899;

            public const int ppplugin_password_prompt = 2131689900;

            public const int ppplugin_payhelp_end_title = 2131689903;

            public const int ppplugin_payhelp_passage1 = 2131689904;

            public const int ppplugin_payhelp_passage2 = 2131689905;

            public const int ppplugin_payhelp_passage3 = 2131689906;

            public const int ppplugin_payhelp_passage4 = 2131689907;

            public const int ppplugin_payhelp_passage5 = 2131689908;

            public const int ppplugin_payhelp_passage6 = 2131689909;

            public const int ppplugin_payhelp_passage7 = 2131689910;

            public const int ppplugin_payhelp_passage_title1 = 2131689911;

            public const int ppplugin_payhelp_passage_title2 = 2131689912;

            public const int ppplugin_payhelp_passage_title3 = 2131689913;

            public const int ppplugin_payhelp_passage_title4 = 2131689914;

            public const int ppplugin_payhelp_passage_title5 = 2131689915;

            public const int ppplugin_payhelp_passage_title6 = 2131689916;

            public const int ppplugin_payhelp_passage_title7 = 2131689917;

            public const int ppplugin_payhelp_title = 2131689918;

            public const int ppplugin_paypwd_empty_prompt = 2131689919;

            public const int ppplugin_paypwd_format_error_prompt = 2131689920;

            public const int ppplugin_paysetting_title = 2131689921;

            public const int ppplugin_pay_page_title = 2131689901;

            public const int ppplugin_pay_rightnow_prompt = 2131689902;

            public const int ppplugin_pwd_empty_prompt = 2131689925;

            public const int ppplugin_pwd_length_error_prompt = 2131689926;

            public const int ppplugin_pw_text_newdevice_prompt = 2131689922;

            public const int ppplugin_pw_text_prompt = 2131689923;

            public const int ppplugin_pw_text_prompt_yiqianbao = 2131689924;

            public const int ppplugin_qmf_idcard_realname_title = 2131689927;

            public const int ppplugin_query_supportcard_prompt = 2131689928;

            public const int ppplugin_quickpay_agreement_prompt = 2131689930;

            public const int ppplugin_quick_pay_dialog_title = 2131689929;

            public const int ppplugin_realname_empty_prompt = 2131689933;

            public const int ppplugin_real_name_prompt = 2131689932;

            public const int ppplugin_register_or_real_success_prompt = 2131689934;

            public const int ppplugin_remove_bindcard_ok = 2131689935;

            public const int ppplugin_remove_bindcard_prompt = 2131689936;

            public const int ppplugin_remove_bindcard_prompt_title = 2131689937;

            public const int ppplugin_request_cardname_empty_hint = 2131689938;

            public const int ppplugin_resetpaypwd_ok = 2131689939;

            public const int ppplugin_re_get_prompt = 2131689931;

            public const int ppplugin_save_userinfo_prompt = 2131689940;

            public const int ppplugin_select_bankcard_title = 2131689941;

            public const int ppplugin_select_coupon_expired_prompt = 2131689942;

            public const int ppplugin_select_coupon_title = 2131689943;

            public const int ppplugin_select_coupon_unused_prompt = 2131689944;

            public const int ppplugin_select_coupon_used_prompt = 2131689945;

            public const int ppplugin_session_timeout_prompt = 2131689946;

            public const int ppplugin_setting_prompt = 2131689950;

            public const int ppplugin_set_password_title = 2131689947;

            public const int ppplugin_set_pwd_hint = 2131689948;

            public const int ppplugin_set_pwd_prompt = 2131689949;

            public const int ppplugin_smsphone_prompt_left = 2131689952;

            public const int ppplugin_smsphone_prompt_right = 2131689953;

            public const int ppplugin_smsverify_length_error = 2131689954;

            public const int ppplugin_smsverify_prompt = 2131689955;

            public const int ppplugin_sms_vertify_code_toast = 2131689951;

            public const int ppplugin_supportbank_name_prompt = 2131689956;

            public const int ppplugin_toast_dialog_pay_content = 2131689957;

            public const int ppplugin_toast_dialog_send_content = 2131689958;

            public const int ppplugin_update_card_list = 2131689959;

            public const int ppplugin_user_agreement_prompt = 2131689960;

            public const int ppplugin_validtime_empty_prompt = 2131689961;

            public const int ppplugin_verifycode_empty_prompt = 2131689963;

            public const int ppplugin_verify_prompt = 2131689962;

            public const int ppplugin_webview_title_coupon = 2131689964;

            public const int ppplugin_yes_prompt = 2131689965;

            public const int preferential = 2131689966;

            public const int qrcode_pay = 2131689967;

            public const int quick_pay_merchant_order_id_used_title = 2131689968;

            public const int quick_pay_merchant_order_info = 2131689969;

            public const int quick_pay_orderid_null = 2131689970;

            public const int quick_pay_password_input_hint = 2131689971;

            public const int quick_pay_success = 2131689972;

            public const int result_page_title = 2131689974;

            public const int return_qmf = 2131689975;

            public const int re_input = 2131689973;

            public const int risk_block_title = 2131689976;

            public const int scancode_update_title = 2131689977;

            public const int scancode_web_page_title_result = 2131689978;

            public const int scancode_web_page_title_startpay = 2131689979;

            public const int search_menu_title = 2131689980;

            public const int seed_due_error_info = 2131689981;

            public const int seed_due_pos_error_info = 2131689982;

            public const int select_pay_amount_above = 2131689983;

            public const int select_pay_type = 2131689984;

            public const int select_pay_type_dialog_confirm = 2131689985;

            public const int select_pay_type_dialog_text = 2131689986;

            public const int server_exception = 2131689987;

            public const int service_name = 2131689988;

            public const int session_timeout = 2131689989;

            public const int Set_free_password_threshold_success = 2131689472;

            public const int set_password_tips = 2131689990;

            public const int sign_empty_prompt = 2131689991;

            public const int statuecode_empty_prompt = 2131689992;

            public const int statuecode_error_prompt = 2131689993;

            public const int status_bar_notification_info_overflow = 2131689994;

            public const int stopUpGrade = 2131689995;

            public const int switch_nfc_pay = 2131689996;

            public const int switch_scancode_pay = 2131689997;

            public const int tel_number_ums = 2131689998;

            public const int text_add_bank_card = 2131689999;

            public const int text_cancel_input_password = 2131690000;

            public const int text_download_seed_success = 2131690001;

            public const int text_nfc_download_seed = 2131690002;

            public const int text_nfc_pay_01 = 2131690003;

            public const int text_nfc_pay_02 = 2131690004;

            public const int text_not_select_coupon = 2131690007;

            public const int text_no_more_coupon = 2131690005;

            public const int text_no_more_history_coupon = 2131690006;

            public const int text_save = 2131690008;

            public const int text_tips_input_password = 2131690009;

            public const int timer_count_down_str_tail = 2131690010;

            public const int tips_amount_free_pwd = 2131690011;

            public const int tips_bank_phone_number = 2131690012;

            public const int tips_input_password = 2131690013;

            public const int tips_install_alipay = 2131690014;

            public const int tips_nfc = 2131690015;

            public const int tips_nfc_has_downloaded = 2131690016;

            public const int tips_qr_code = 2131690017;

            public const int title_activity_activity_pay_result = 2131690018;

            public const int title_activity_activity_select_install = 2131690019;

            public const int title_coupon = 2131690020;

            public const int title_desc = 2131690021;

            public const int title_dialog_disconnect_network = 2131690022;

            public const int title_mobile_pay = 2131690023;

            public const int title_nfc_pay = 2131690024;

            public const int toast_dialog_no_bindcard = 2131690025;

            public const int toast_dialog_no_bindcard_poshint = 2131690026;

            public const int toast_dialog_view_pay_content = 2131690027;

            public const int token_empty_prompt = 2131690028;

            public const int trade_password_error = 2131690029;

            public const int updateContent = 2131690031;

            public const int upGrade = 2131690030;
        }
    }
}
