/*
 * Declares a catalogue of icon identifiers as public string constants in one class. Each constant
 * pairs a PascalCase name with a lowercase value built as category, underscore, icon name,
 * underscore, suffix. The constants form six consecutive runs by suffix, in this order:
 * 16x16office2013, 32x32office2013, bare 16x16, 16x16gray, bare 32x32 and 32x32gray. Inside a run
 * they are ordered mostly by the icon name rather than by the category. Nothing here holds state,
 * computes a value or needs calls in a set order; other code reads the constants by name. The runs
 * do not carry identical icon sets, so an icon present under one suffix may be missing, or filed
 * under another category, under a different suffix.
 */
namespace DevExpress.Web.ASPxThemes {
	#region IconID
	/// <summary>
	/// Carries only const string fields, with no constructor logic, methods or mutable data. A C#
	/// const is implicitly static, so each member is reached as IconID.Name without an instance.
	/// The compiler copies a const value into every assembly that references it. Editing a value
	/// here therefore leaves already built callers holding the old string until they are rebuilt,
	/// while renaming or removing a constant breaks every caller at compile time instead.
	/// </summary>
	public class IconID {
		/// <summary>
		/// First entry of the 16x16office2013 run, which ends at ZoomZoomout16x16office2013. The
		/// value joins category, icon name and suffix with underscores, all in lowercase. The
		/// constant name raises the first character of each underscore-separated segment and drops
		/// the underscores. Traced: actions + add + 16x16office2013 gives
		/// actions_add_16x16office2013, and raising a, a and 1 (a digit, left as is) gives
		/// ActionsAdd16x16office2013. A new entry that keeps both halves of this rule stays
		/// predictable from its name.
		/// </summary>
		public const string ActionsAdd16x16office2013 = "actions_add_16x16office2013";
		/// <summary>
		/// The sort key is the icon name alone, giving add, addfile, addfooter, addgroupfooter,
		/// addgroupheader, addheader, additem, addnewdatasource, so actions, reports and data
		/// entries interleave. A name that is a prefix of another sorts first, which is why add
		/// comes before addfile.
		/// </summary>
		public const string ActionsAddfile16x16office2013 = "actions_addfile_16x16office2013";
		/// <summary>
		/// The reports header and footer entries are scattered by that key rather than kept
		/// together. addfooter and addheader sit here, deletefooter and deleteheader among the
		/// delete names, insertfooter and insertheader among the insert names, and groupfooter and
		/// groupheader under group. Someone looking for the whole family has to search on the
		/// reports_ prefix, not read one block.
		/// </summary>
		public const string ReportsAddfooter16x16office2013 = "reports_addfooter_16x16office2013";
		public const string ReportsAddgroupfooter16x16office2013 = "reports_addgroupfooter_16x16office2013";
		public const string ReportsAddgroupheader16x16office2013 = "reports_addgroupheader_16x16office2013";
		public const string ReportsAddheader16x16office2013 = "reports_addheader_16x16office2013";
		/// <summary>
		/// actions_additem occurs in all six runs. Its counterpart actions_removeitem occurs only
		/// in the two office2013 runs and the two bare runs, while both gray runs instead carry
		/// actions_deleteitem. Code that picks the remove icon by swapping only the suffix
		/// therefore finds no gray match.
		/// </summary>
		public const string ActionsAdditem16x16office2013 = "actions_additem_16x16office2013";
		/// <summary>
		/// The datasource trio, data_addnewdatasource, data_editdatasource and
		/// data_deletedatasource, keeps the data category in all six runs. This lets a caller move
		/// it between sizes and styles by changing the suffix alone, for example
		/// DataEditdatasource16x16office2013 to DataEditdatasource32x32gray.
		/// </summary>
		public const string DataAddnewdatasource16x16office2013 = "data_addnewdatasource_16x16office2013";
		/// <summary>
		/// Two separate families use align names. The format category holds aligncenter,
		/// alignjustify, alignleft and alignright. The alignment category holds
		/// alignhorizontal{bottom,center,top} and alignvertical{center,left,right}, each also with
		/// a trailing 2 in the colored runs. Both families sort together because only the part
		/// after the category counts.
		/// </summary>
		public const string FormatAligncenter16x16office2013 = "format_aligncenter_16x16office2013";
		/// <summary>
		/// When an icon name ends in a digit, that digit runs straight into the size suffix in the
		/// constant name. Traced: alignment_alignhorizontalbottom2_16x16office2013 becomes
		/// AlignmentAlignhorizontalbottom216x16office2013, where the 2 belongs to the icon name and
		/// 16x16office2013 follows it. Neither gray run has any of the six alignment names ending
		/// in 2; they carry only the plain forms.
		/// </summary>
		public const string AlignmentAlignhorizontalbottom16x16office2013 = "alignment_alignhorizontalbottom_16x16office2013";
		public const string AlignmentAlignhorizontalbottom216x16office2013 = "alignment_alignhorizontalbottom2_16x16office2013";
		public const string AlignmentAlignhorizontalcenter16x16office2013 = "alignment_alignhorizontalcenter_16x16office2013";
		public const string AlignmentAlignhorizontalcenter216x16office2013 = "alignment_alignhorizontalcenter2_16x16office2013";
		public const string AlignmentAlignhorizontaltop16x16office2013 = "alignment_alignhorizontaltop_16x16office2013";
		public const string AlignmentAlignhorizontaltop216x16office2013 = "alignment_alignhorizontaltop2_16x16office2013";
		/// <summary>
		/// format_alignjustify lands between the alignment_alignhorizontal and
		/// alignment_alignvertical entries. Comparing characters after align gives h, j, l, r, v in
		/// that order: horizontaltop2 &lt; justify &lt; left &lt; right &lt; verticalcenter. This
		/// is the interleaving the name-only sort key produces.
		/// </summary>
		public const string FormatAlignjustify16x16office2013 = "format_alignjustify_16x16office2013";
		public const string FormatAlignleft16x16office2013 = "format_alignleft_16x16office2013";
		public const string FormatAlignright16x16office2013 = "format_alignright_16x16office2013";
		public const string AlignmentAlignverticalcenter16x16office2013 = "alignment_alignverticalcenter_16x16office2013";
		public const string AlignmentAlignverticalcenter216x16office2013 = "alignment_alignverticalcenter2_16x16office2013";
		public const string AlignmentAlignverticalleft16x16office2013 = "alignment_alignverticalleft_16x16office2013";
		public const string AlignmentAlignverticalleft216x16office2013 = "alignment_alignverticalleft2_16x16office2013";
		public const string AlignmentAlignverticalright16x16office2013 = "alignment_alignverticalright_16x16office2013";
		public const string AlignmentAlignverticalright216x16office2013 = "alignment_alignverticalright2_16x16office2013";
		/// <summary>
		/// mail_announcement follows alignverticalright2 because at the second letter n comes after
		/// l. It is then followed by apply, area and article, since n &lt; p &lt; r. The order is a
		/// listing convention only; C# ignores member order, so an entry out of place still
		/// compiles and resolves.
		/// </summary>
		public const string MailAnnouncement16x16office2013 = "mail_announcement_16x16office2013";
		public const string ActionsApply16x16office2013 = "actions_apply_16x16office2013";
		public const string ChartArea16x16office2013 = "chart_area_16x16office2013";
		/// <summary>
		/// The support category in the colored runs holds article, breakingchange, example,
		/// feature, index, info, issue, knowledgebasearticle, packageproduct, product, question,
		/// suggestion, template and version. Neither gray run uses the support category at all;
		/// index and info appear there as help_index and help_info instead.
		/// </summary>
		public const string SupportArticle16x16office2013 = "support_article_16x16office2013";
		/// <summary>
		/// The people category holds assignto, assigntome, customer, employee, publicfix, role,
		/// team and usergroup. It appears in the four colored runs and never in the gray runs.
		/// assignto sorts before assigntome by the prefix rule.
		/// </summary>
		public const string PeopleAssignto16x16office2013 = "people_assignto_16x16office2013";
		public const string PeopleAssigntome16x16office2013 = "people_assigntome_16x16office2013";
		/// <summary>
		/// Three attachment names exist and must not be confused. mail_attachment is in every
		/// colored run. mail_attach is in the bare runs and both gray runs but not the office2013
		/// runs. mail_attachmentobject appears only in the gray runs.
		/// </summary>
		public const string MailAttachment16x16office2013 = "mail_attachment_16x16office2013";
		/// <summary>
		/// Two stepping families coexist. The navigation category has backward, forward, home,
		/// navigationbar, next, previous and up. The arrows category has first, prev, next, last,
		/// the four double forms, movedown and moveup. Both contain next, but the previous step is
		/// spelled previous under navigation and prev under arrows, so a lookup must use the exact
		/// word per family.
		/// </summary>
		public const string NavigationBackward16x16office2013 = "navigation_backward_16x16office2013";
		/// <summary>
		/// The chart category is one of the largest in the colored runs, covering series names such
		/// as area, bar, bubble, line, point, spline and the stacked, full-stacked, step and range
		/// forms, plus pie variants and drill-down names. In each gray run the category shrinks to
		/// chart_chart and chart_pie alone.
		/// </summary>
		public const string ChartBar16x16office2013 = "chart_bar_16x16office2013";
		/// <summary>
		/// The content category holds barcode, checkbox, image, notes, textbox and watermark in the
		/// colored runs only. The gray runs have no content entries; the nearest image name there
		/// is edit_insertimage.
		/// </summary>
		public const string ContentBarcode16x16office2013 = "content_barcode_16x16office2013";
		/// <summary>
		/// The arrange names split into ones starting with bring or send, ones ending in text
		/// (behindtext, infrontoftext, inlinewithtext) and others such as sqare, through, tight,
		/// topandbuttom, wraptext, editwrappoints, morelayoutoptions and withtextwrapping_*. Unlike
		/// most categories, arrange is present in all six runs, with the same spellings, so suffix
		/// swaps work for it.
		/// </summary>
		public const string ArrangeBehindtext16x16office2013 = "arrange_behindtext_16x16office2013";
		/// <summary>
		/// The format styling names bold, italic, underline, underlinedouble, underlineword,
		/// strikeout, strikeoutdouble, subscript and superscript occur in all six runs. Double and
		/// word variants extend the base name and so sort directly after it: underline &lt;
		/// underlinedouble &lt; underlineword.
		/// </summary>
		public const string FormatBold16x16office2013 = "format_bold_16x16office2013";
		public const string SupportBreakingchange16x16office2013 = "support_breakingchange_16x16office2013";
		/// <summary>
		/// bringforward, bringtofront and bringtofrontoftext sort in that order. bringf precedes
		/// bringt, and bringtofront is a prefix of bringtofrontoftext, so the shorter name comes
		/// first.
		/// </summary>
		public const string ArrangeBringforward16x16office2013 = "arrange_bringforward_16x16office2013";
		public const string ArrangeBringtofront16x16office2013 = "arrange_bringtofront_16x16office2013";
		public const string ArrangeBringtofrontoftext16x16office2013 = "arrange_bringtofrontoftext_16x16office2013";
		public const string ChartBubble16x16office2013 = "chart_bubble_16x16office2013";
		/// <summary>
		/// The programming category in the colored runs holds bugreport, build, csharp,
		/// forcetesting, ide, the operatingsyste/operatingsystem entry, programminglanguage,
		/// project, projectdirectory, projectfile, scripts, showtestreport, solution, tag,
		/// technology and vb. No gray run carries any programming entry.
		/// </summary>
		public const string ProgrammingBugreport16x16office2013 = "programming_bugreport_16x16office2013";
		public const string ProgrammingBuild16x16office2013 = "programming_build_16x16office2013";
		/// <summary>
		/// The scheduling category differs by style. The colored runs include calendar, time and
		/// weekend, which are absent from both gray runs. The gray runs add compressweekend, label
		/// and status, which no colored run has. Both share cellsautoheight, dayview, monthview,
		/// recurrence, showworktimeonly, snaptocells, splitappointment, switchtimescalesto,
		/// timelineview, today, weekview and workweekview.
		/// </summary>
		public const string SchedulingCalendar16x16office2013 = "scheduling_calendar_16x16office2013";
		public const string ActionsCancel16x16office2013 = "actions_cancel_16x16office2013";
		/// <summary>
		/// The grid category holds cards, customizegrid, grid and pivot in the colored runs. Only
		/// grid_customizegrid survives into the gray runs.
		/// </summary>
		public const string GridCards16x16office2013 = "grid_cards_16x16office2013";
		public const string SchedulingCellsautoheight16x16office2013 = "scheduling_cellsautoheight_16x16office2013";
		/// <summary>
		/// format_changefontstyle is in every colored run and in the 32x32gray run, but the
		/// 16x16gray run lacks it. Both gray runs have format_changetextcase, which no colored run
		/// has. Changing FormatChangefontstyle32x32gray to a 16x16gray suffix therefore names no
		/// existing constant.
		/// </summary>
		public const string FormatChangefontstyle16x16office2013 = "format_changefontstyle_16x16office2013";
		/// <summary>
		/// Where the category and icon name share a word, both segments appear in the constant
		/// name. Traced: chart_chart_16x16office2013 becomes ChartChart16x16office2013. The same
		/// doubling gives EditEdit, FilterFilter, FindFind, GridGrid, MailMail, PrintPrint,
		/// SaveSave, ZoomZoom and ExportExport, while tasks_task gives TasksTask because the two
		/// words differ.
		/// </summary>
		public const string ChartChart16x16office2013 = "chart_chart_16x16office2013";
		/// <summary>
		/// The chart settings names chartsrotate and chartsshowlegend start with charts, while
		/// chartyaxissettings starts with charty. They sort chart &lt; chartsrotate &lt;
		/// chartsshowlegend &lt; chartyaxissettings, since the s at the sixth position precedes y.
		/// </summary>
		public const string ChartChartsrotate16x16office2013 = "chart_chartsrotate_16x16office2013";
		public const string ChartChartsshowlegend16x16office2013 = "chart_chartsshowlegend_16x16office2013";
		public const string ChartChartyaxissettings16x16office2013 = "chart_chartyaxissettings_16x16office2013";
		public const string ContentCheckbox16x16office2013 = "content_checkbox_16x16office2013";
		/// <summary>
		/// Three clear names sit together by sort order but carry two categories: actions_clear,
		/// filter_clearfilter and actions_clearformatting. The gray runs keep actions_clear and
		/// actions_clearformatting but drop filter_clearfilter, because the gray filter category
		/// holds only filter_filter.
		/// </summary>
		public const string ActionsClear16x16office2013 = "actions_clear_16x16office2013";
		/// <summary>
		/// The filter category in the colored runs covers clearfilter, crossdatasourcefiltering,
		/// filter, the four filterby forms, ignoremasterfilter, insertrangefilter and masterfilter.
		/// ignoremasterfilter and masterfilter are far apart because the sort key starts at i and m
		/// respectively.
		/// </summary>
		public const string FilterClearfilter16x16office2013 = "filter_clearfilter_16x16office2013";
		public const string ActionsClearformatting16x16office2013 = "actions_clearformatting_16x16office2013";
		public const string ActionsClip16x16office2013 = "actions_clip_16x16office2013";
		public const string ActionsClose16x16office2013 = "actions_close_16x16office2013";
		/// <summary>
		/// The miscellaneous category in the colored runs holds colors, comment, content, country,
		/// currency, design, highlightactiveelements, language, palette, publish, video, viewonweb,
		/// windows and wizard. The bare runs add folderpanel. Of these, only currency carries over
		/// to the gray runs, which also add cube, and newwizard in the 16x16gray run alone.
		/// </summary>
		public const string MiscellaneousColors16x16office2013 = "miscellaneous_colors_16x16office2013";
		public const string FormatColumns16x16office2013 = "format_columns_16x16office2013";
		public const string MiscellaneousComment16x16office2013 = "miscellaneous_comment_16x16office2013";
		public const string MailContact16x16office2013 = "mail_contact_16x16office2013";
		/// <summary>
		/// miscellaneous_content is distinct from help_content, which exists only in the gray runs.
		/// A suffix swap from this constant to a gray suffix yields no constant.
		/// </summary>
		public const string MiscellaneousContent16x16office2013 = "miscellaneous_content_16x16office2013";
		/// <summary>
		/// The three alignment_content names (contentarrangeincolums, contentarrangeinrows,
		/// contentautoarrange) occur in every colored run and in neither gray run. They follow
		/// miscellaneous_content because content is a prefix of each.
		/// </summary>
		public const string AlignmentContentarrangeincolums16x16office2013 = "alignment_contentarrangeincolums_16x16office2013";
		public const string AlignmentContentarrangeinrows16x16office2013 = "alignment_contentarrangeinrows_16x16office2013";
		public const string AlignmentContentautoarrange16x16office2013 = "alignment_contentautoarrange_16x16office2013";
		/// <summary>
		/// actions_convert and reports_converttoparagraphs sit next to each other only through the
		/// sort key. convert is a prefix of converttoparagraphs, so the actions entry comes first
		/// despite the different category.
		/// </summary>
		public const string ActionsConvert16x16office2013 = "actions_convert_16x16office2013";
		public const string ReportsConverttoparagraphs16x16office2013 = "reports_converttoparagraphs_16x16office2013";
		/// <summary>
		/// The edit category in the colored runs holds copy, customization, cut, delete, edit and
		/// paste, and remove in the two office2013 runs only. The gray runs extend it with
		/// fillbackground, insertimage and new, and they also have remove.
		/// </summary>
		public const string EditCopy16x16office2013 = "edit_copy_16x16office2013";
		public const string MiscellaneousCountry16x16office2013 = "miscellaneous_country_16x16office2013";
		public const string FilterCrossdatasourcefiltering16x16office2013 = "filter_crossdatasourcefiltering_16x16office2013";
		/// <summary>
		/// programming_csharp and programming_vb are the two language entries, found at opposite
		/// ends of the run because c and v are far apart in the sort key.
		/// </summary>
		public const string ProgrammingCsharp16x16office2013 = "programming_csharp_16x16office2013";
		public const string MiscellaneousCurrency16x16office2013 = "miscellaneous_currency_16x16office2013";
		public const string PeopleCustomer16x16office2013 = "people_customer_16x16office2013";
		public const string EditCustomization16x16office2013 = "edit_customization_16x16office2013";
		public const string GridCustomizegrid16x16office2013 = "grid_customizegrid_16x16office2013";
		public const string EditCut16x16office2013 = "edit_cut_16x16office2013";
		/// <summary>
		/// data_database is in every colored run but in neither gray run. The rest of the data
		/// category, namely the datasource trio, sortasc, sortdesc and summary, is present in all
		/// six runs.
		/// </summary>
		public const string DataDatabase16x16office2013 = "data_database_16x16office2013";
		/// <summary>
		/// The scheduling view names dayview, monthview, timelineview, weekview and workweekview
		/// are spread through the run by their first letters rather than grouped. All five have
		/// gray counterparts.
		/// </summary>
		public const string SchedulingDayview16x16office2013 = "scheduling_dayview_16x16office2013";
		/// <summary>
		/// In this run a delete icon exists under both actions and edit, on adjacent lines. The
		/// bare runs keep only edit_delete, while the gray runs keep both again. Code that builds a
		/// name from actions_delete works for office2013 and gray suffixes but not for the bare
		/// ones.
		/// </summary>
		public const string ActionsDelete16x16office2013 = "actions_delete_16x16office2013";
		public const string EditDelete16x16office2013 = "edit_delete_16x16office2013";
		public const string DataDeletedatasource16x16office2013 = "data_deletedatasource_16x16office2013";
		public const string ReportsDeletefooter16x16office2013 = "reports_deletefooter_16x16office2013";
		public const string ReportsDeletegroupfooter16x16office2013 = "reports_deletegroupfooter_16x16office2013";
		public const string ReportsDeletegroupheader16x16office2013 = "reports_deletegroupheader_16x16office2013";
		public const string ReportsDeleteheader16x16office2013 = "reports_deleteheader_16x16office2013";
		/// <summary>
		/// deletelist2 gives ActionsDeletelist216x16office2013, with the 2 fused to the suffix as
		/// described for alignment names. It sorts after deletelist by the prefix rule. No gray run
		/// has either deletelist form.
		/// </summary>
		public const string ActionsDeletelist16x16office2013 = "actions_deletelist_16x16office2013";
		public const string ActionsDeletelist216x16office2013 = "actions_deletelist2_16x16office2013";
		public const string MiscellaneousDesign16x16office2013 = "miscellaneous_design_16x16office2013";
		/// <summary>
		/// navigation_documentmap in the colored runs corresponds by name to page_documentmap in
		/// the gray runs. The category part differs, so swapping only the suffix fails between
		/// these styles.
		/// </summary>
		public const string NavigationDocumentmap16x16office2013 = "navigation_documentmap_16x16office2013";
		/// <summary>
		/// The four double arrows names sort doublefirst, doublelast, doublenext, doubleprev,
		/// alphabetically by the letter after double, not in a first, prev, next, last sequence.
		/// All four exist in all six runs.
		/// </summary>
		public const string ArrowsDoublefirst16x16office2013 = "arrows_doublefirst_16x16office2013";
		public const string ArrowsDoublelast16x16office2013 = "arrows_doublelast_16x16office2013";
		public const string ArrowsDoublenext16x16office2013 = "arrows_doublenext_16x16office2013";
		public const string ArrowsDoubleprev16x16office2013 = "arrows_doubleprev_16x16office2013";
		public const string ActionsDownload16x16office2013 = "actions_download_16x16office2013";
		/// <summary>
		/// Multi-part icon names keep every underscore segment in the value and capitalise each one
		/// in the constant name. Traced: chart_drilldownonarguments_pie_16x16office2013 becomes
		/// ChartDrilldownonargumentsPie16x16office2013. The drill-down entries form a drilldown
		/// base plus an on-arguments and an on-series form, each in chart and pie variants, and
		/// none of them occurs in the gray runs.
		/// </summary>
		public const string ChartDrilldown16x16office2013 = "chart_drilldown_16x16office2013";
		public const string ChartDrilldownonargumentsChart16x16office2013 = "chart_drilldownonarguments_chart_16x16office2013";
		public const string ChartDrilldownonargumentsPie16x16office2013 = "chart_drilldownonarguments_pie_16x16office2013";
		public const string ChartDrilldownonseriesChart16x16office2013 = "chart_drilldownonseries_chart_16x16office2013";
		public const string ChartDrilldownonseriesPie16x16office2013 = "chart_drilldownonseries_pie_16x16office2013";
		public const string EditEdit16x16office2013 = "edit_edit_16x16office2013";
		/// <summary>
		/// The mail contact and feed names follow a base, edit, new pattern: contact, editcontact,
		/// newcontact and feeds, editfeed, newfeed. The base feed name is plural while the edit and
		/// new forms are singular, so string assembly from a shared stem does not produce them.
		/// None of these six occurs in the gray runs.
		/// </summary>
		public const string MailEditcontact16x16office2013 = "mail_editcontact_16x16office2013";
		public const string DataEditdatasource16x16office2013 = "data_editdatasource_16x16office2013";
		public const string MailEditfeed16x16office2013 = "mail_editfeed_16x16office2013";
		/// <summary>
		/// reports_editpagehf here has the gray counterpart page_editpagehf, again a category
		/// change between styles for the same icon name.
		/// </summary>
		public const string ReportsEditpagehf16x16office2013 = "reports_editpagehf_16x16office2013";
		/// <summary>
		/// The tasks category holds edittask, newtask, status and task in the colored runs. The
		/// gray runs have no tasks entries; status appears there as scheduling_status.
		/// </summary>
		public const string TasksEdittask16x16office2013 = "tasks_edittask_16x16office2013";
		public const string ArrangeEditwrappoints16x16office2013 = "arrange_editwrappoints_16x16office2013";
		public const string MailEmailtemplate16x16office2013 = "mail_emailtemplate_16x16office2013";
		public const string PeopleEmployee16x16office2013 = "people_employee_16x16office2013";
		/// <summary>
		/// The reports separator names are emptyparagraphseparator, emptytablerowseparator and
		/// separator, alongside none and converttoparagraphs, all under reports. Nothing in the
		/// reports category carries over to the gray runs.
		/// </summary>
		public const string ReportsEmptyparagraphseparator16x16office2013 = "reports_emptyparagraphseparator_16x16office2013";
		public const string ReportsEmptytablerowseparator16x16office2013 = "reports_emptytablerowseparator_16x16office2013";
		public const string SupportExample16x16office2013 = "support_example_16x16office2013";
		/// <summary>
		/// The export category in the colored runs starts with export_export, then exportfile, then
		/// fifteen exportto formats. Both gray runs lack export_export but keep exportfile and all
		/// fifteen formats.
		/// </summary>
		public const string ExportExport16x16office2013 = "export_export_16x16office2013";
		public const string ExportExportfile16x16office2013 = "export_exportfile_16x16office2013";
		/// <summary>
		/// Inside the exportto block the prefix rule and letter order decide placement. exporttodoc
		/// precedes exporttodocx because doc is a prefix of docx. exporttoxls &lt; exporttoxlsx
		/// &lt; exporttoxml &lt; exporttoxps because, after xls, the comparison reaches l &lt; m
		/// &lt; p.
		/// </summary>
		public const string ExportExporttocsv16x16office2013 = "export_exporttocsv_16x16office2013";
		public const string ExportExporttodoc16x16office2013 = "export_exporttodoc_16x16office2013";
		public const string ExportExporttodocx16x16office2013 = "export_exporttodocx_16x16office2013";
		public const string ExportExporttoepub16x16office2013 = "export_exporttoepub_16x16office2013";
		public const string ExportExporttohtml16x16office2013 = "export_exporttohtml_16x16office2013";
		public const string ExportExporttoimg16x16office2013 = "export_exporttoimg_16x16office2013";
		public const string ExportExporttomht16x16office2013 = "export_exporttomht_16x16office2013";
		public const string ExportExporttoodt16x16office2013 = "export_exporttoodt_16x16office2013";
		public const string ExportExporttopdf16x16office2013 = "export_exporttopdf_16x16office2013";
		public const string ExportExporttortf16x16office2013 = "export_exporttortf_16x16office2013";
		public const string ExportExporttotxt16x16office2013 = "export_exporttotxt_16x16office2013";
		public const string ExportExporttoxls16x16office2013 = "export_exporttoxls_16x16office2013";
		public const string ExportExporttoxlsx16x16office2013 = "export_exporttoxlsx_16x16office2013";
		public const string ExportExporttoxml16x16office2013 = "export_exporttoxml_16x16office2013";
		public const string ExportExporttoxps16x16office2013 = "export_exporttoxps_16x16office2013";
		public const string SupportFeature16x16office2013 = "support_feature_16x16office2013";
		public const string MailFeeds16x16office2013 = "mail_feeds_16x16office2013";
		/// <summary>
		/// format_fillbackground in the colored runs corresponds to edit_fillbackground in the gray
		/// runs. The same icon name changes category between the styles.
		/// </summary>
		public const string FormatFillbackground16x16office2013 = "format_fillbackground_16x16office2013";
		public const string FilterFilter16x16office2013 = "filter_filter_16x16office2013";
		/// <summary>
		/// The filterby names pair with the drill-down ones: filterbyargument and filterbyseries
		/// each come in chart and pie forms, with three-segment values such as
		/// filter_filterbyargument_chart_16x16office2013.
		/// </summary>
		public const string FilterFilterbyargumentChart16x16office2013 = "filter_filterbyargument_chart_16x16office2013";
		public const string FilterFilterbyargumentPie16x16office2013 = "filter_filterbyargument_pie_16x16office2013";
		public const string FilterFilterbyseriesChart16x16office2013 = "filter_filterbyseries_chart_16x16office2013";
		public const string FilterFilterbyseriesPie16x16office2013 = "filter_filterbyseries_pie_16x16office2013";
		/// <summary>
		/// The find category holds find, findbyid and findcustomers in the colored runs; both gray
		/// runs keep find alone.
		/// </summary>
		public const string FindFind16x16office2013 = "find_find_16x16office2013";
		public const string FindFindbyid16x16office2013 = "find_findbyid_16x16office2013";
		public const string FindFindcustomers16x16office2013 = "find_findcustomers_16x16office2013";
		public const string ArrowsFirst16x16office2013 = "arrows_first_16x16office2013";
		/// <summary>
		/// The font size names fontsize, fontsizedecrease and fontsizeincrease exist in all six
		/// runs. The gray runs additionally have format_font and format_fontcolor, which precede
		/// fontsize in sort order because font is a prefix of all of them and c &lt; s.
		/// </summary>
		public const string FormatFontsize16x16office2013 = "format_fontsize_16x16office2013";
		public const string FormatFontsizedecrease16x16office2013 = "format_fontsizedecrease_16x16office2013";
		public const string FormatFontsizeincrease16x16office2013 = "format_fontsizeincrease_16x16office2013";
		public const string ProgrammingForcetesting16x16office2013 = "programming_forcetesting_16x16office2013";
		public const string NavigationForward16x16office2013 = "navigation_forward_16x16office2013";
		/// <summary>
		/// The stacked series names come as two parallel sets, fullstacked and stacked, each with
		/// area, bar, line and splinearea. They sit in different places in the run because f and s
		/// are far apart.
		/// </summary>
		public const string ChartFullstackedarea16x16office2013 = "chart_fullstackedarea_16x16office2013";
		public const string ChartFullstackedbar16x16office2013 = "chart_fullstackedbar_16x16office2013";
		public const string ChartFullstackedline16x16office2013 = "chart_fullstackedline_16x16office2013";
		public const string ChartFullstackedsplinearea16x16office2013 = "chart_fullstackedsplinearea_16x16office2013";
		/// <summary>
		/// Seven gauges entries share the gaugestyle prefix. They appear in the colored runs only
		/// and sort by the word after gaugestyle: fullcircular, halfcircular, leftquartercircular,
		/// linearhorizontal, linearvertical, rightquartercircular, threeforthcircular.
		/// </summary>
		public const string GaugesGaugestylefullcircular16x16office2013 = "gauges_gaugestylefullcircular_16x16office2013";
		public const string GaugesGaugestylehalfcircular16x16office2013 = "gauges_gaugestylehalfcircular_16x16office2013";
		public const string GaugesGaugestyleleftquartercircular16x16office2013 = "gauges_gaugestyleleftquartercircular_16x16office2013";
		public const string GaugesGaugestylelinearhorizontal16x16office2013 = "gauges_gaugestylelinearhorizontal_16x16office2013";
		public const string GaugesGaugestylelinearvertical16x16office2013 = "gauges_gaugestylelinearvertical_16x16office2013";
		public const string GaugesGaugestylerightquartercircular16x16office2013 = "gauges_gaugestylerightquartercircular_16x16office2013";
		public const string GaugesGaugestylethreeforthcircular16x16office2013 = "gauges_gaugestylethreeforthcircular_16x16office2013";
		public const string GridGrid16x16office2013 = "grid_grid_16x16office2013";
		/// <summary>
		/// actions_group is separate from the reports names groupfieldcollection, groupfooter and
		/// groupheader. It sorts first because group is a prefix of the other three.
		/// </summary>
		public const string ActionsGroup16x16office2013 = "actions_group_16x16office2013";
		public const string ReportsGroupfieldcollection16x16office2013 = "reports_groupfieldcollection_16x16office2013";
		public const string ReportsGroupfooter16x16office2013 = "reports_groupfooter_16x16office2013";
		public const string ReportsGroupheader16x16office2013 = "reports_groupheader_16x16office2013";
		/// <summary>
		/// format_hiddentext and format_showhidden are related by name but sit far apart, at h and
		/// s. Both gray runs keep showhidden but have no hiddentext.
		/// </summary>
		public const string FormatHiddentext16x16office2013 = "format_hiddentext_16x16office2013";
		public const string ActionsHide16x16office2013 = "actions_hide_16x16office2013";
		/// <summary>
		/// miscellaneous_highlightactiveelements and format_highlightfield exist only in the
		/// colored runs. The gray runs have format_highlight, which, when present, sorts before
		/// both by the prefix rule.
		/// </summary>
		public const string MiscellaneousHighlightactiveelements16x16office2013 = "miscellaneous_highlightactiveelements_16x16office2013";
		public const string FormatHighlightfield16x16office2013 = "format_highlightfield_16x16office2013";
		/// <summary>
		/// chart_highlowclose sorts under h, while its relatives openhighlowclosecandlestick and
		/// openhighlowclosestock sort under o. Someone looking for all high-low-close names has to
		/// search both letters.
		/// </summary>
		public const string ChartHighlowclose16x16office2013 = "chart_highlowclose_16x16office2013";
		/// <summary>
		/// The history category holds historyitem, redo and undo in the colored runs. The gray runs
		/// keep redo and undo but have no historyitem.
		/// </summary>
		public const string HistoryHistoryitem16x16office2013 = "history_historyitem_16x16office2013";
		public const string NavigationHome16x16office2013 = "navigation_home_16x16office2013";
		public const string ProgrammingIde16x16office2013 = "programming_ide_16x16office2013";
		/// <summary>
		/// filter_ignoremasterfilter and filter_masterfilter share a stem but are sorted apart.
		/// Neither exists in the gray runs.
		/// </summary>
		public const string FilterIgnoremasterfilter16x16office2013 = "filter_ignoremasterfilter_16x16office2013";
		/// <summary>
		/// Three image names span three categories across styles: content_image and
		/// actions_importimage in the colored runs, and edit_insertimage in the gray runs only.
		/// </summary>
		public const string ContentImage16x16office2013 = "content_image_16x16office2013";
		public const string ActionsImportimage16x16office2013 = "actions_importimage_16x16office2013";
		/// <summary>
		/// indentdecrease precedes indentincrease because d &lt; i. The pair exists in all six runs
		/// under format.
		/// </summary>
		public const string FormatIndentdecrease16x16office2013 = "format_indentdecrease_16x16office2013";
		public const string FormatIndentincrease16x16office2013 = "format_indentincrease_16x16office2013";
		/// <summary>
		/// support_index and support_info here correspond to help_index and help_info in the gray
		/// runs. The icon names match but the categories do not.
		/// </summary>
		public const string SupportIndex16x16office2013 = "support_index_16x16office2013";
		public const string SupportInfo16x16office2013 = "support_info_16x16office2013";
		public const string ArrangeInfrontoftext16x16office2013 = "arrange_infrontoftext_16x16office2013";
		public const string ArrangeInlinewithtext16x16office2013 = "arrange_inlinewithtext_16x16office2013";
		/// <summary>
		/// Several insert names exist with different categories: actions_insert,
		/// reports_insertfooter, reports_insertheader, pages_insertpagebreak and
		/// filter_insertrangefilter. The gray runs have none of these exact values; their closest
		/// is page_insertpagebreaks, with a plural name and a singular category.
		/// </summary>
		public const string ActionsInsert16x16office2013 = "actions_insert_16x16office2013";
		public const string ReportsInsertfooter16x16office2013 = "reports_insertfooter_16x16office2013";
		public const string ReportsInsertheader16x16office2013 = "reports_insertheader_16x16office2013";
		/// <summary>
		/// The colored runs use a plural pages category for insertpagebreak, multiplepages,
		/// pagemargins, pageorientation and papersize. The gray runs use a singular page category
		/// for the corresponding names. Traced: pages_multiplepages_16x16office2013 pairs with
		/// page_multiplepages_16x16gray, not pages_multiplepages_16x16gray.
		/// </summary>
		public const string PagesInsertpagebreak16x16office2013 = "pages_insertpagebreak_16x16office2013";
		public const string FilterInsertrangefilter16x16office2013 = "filter_insertrangefilter_16x16office2013";
		public const string SupportIssue16x16office2013 = "support_issue_16x16office2013";
		public const string FormatItalic16x16office2013 = "format_italic_16x16office2013";
		public const string SupportKnowledgebasearticle16x16office2013 = "support_knowledgebasearticle_16x16office2013";
		public const string ChartKpi16x16office2013 = "chart_kpi_16x16office2013";
		public const string MiscellaneousLanguage16x16office2013 = "miscellaneous_language_16x16office2013";
		public const string ArrowsLast16x16office2013 = "arrows_last_16x16office2013";
		public const string ChartLine16x16office2013 = "chart_line_16x16office2013";
		/// <summary>
		/// listbullets, listmultilevel and listnumbers sort in that order by b &lt; m &lt; n. All
		/// three exist in all six runs under format.
		/// </summary>
		public const string FormatListbullets16x16office2013 = "format_listbullets_16x16office2013";
		public const string FormatListmultilevel16x16office2013 = "format_listmultilevel_16x16office2013";
		public const string FormatListnumbers16x16office2013 = "format_listnumbers_16x16office2013";
		/// <summary>
		/// The setup category holds loadpagesetup, pagesetup, properties and savepagesetup, and
		/// only in the colored runs. actions_loadfrom sits just before setup_loadpagesetup because
		/// loadf &lt; loadp.
		/// </summary>
		public const string ActionsLoadfrom16x16office2013 = "actions_loadfrom_16x16office2013";
		public const string SetupLoadpagesetup16x16office2013 = "setup_loadpagesetup_16x16office2013";
		public const string MailMail16x16office2013 = "mail_mail_16x16office2013";
		public const string FilterMasterfilter16x16office2013 = "filter_masterfilter_16x16office2013";
		public const string ActionsMerge16x16office2013 = "actions_merge_16x16office2013";
		public const string SchedulingMonthview16x16office2013 = "scheduling_monthview_16x16office2013";
		public const string ArrangeMorelayoutoptions16x16office2013 = "arrange_morelayoutoptions_16x16office2013";
		/// <summary>
		/// arrows_movedown and arrows_moveup exist only in the colored runs. Neither gray run has
		/// any move name.
		/// </summary>
		public const string ArrowsMovedown16x16office2013 = "arrows_movedown_16x16office2013";
		public const string ArrowsMoveup16x16office2013 = "arrows_moveup_16x16office2013";
		public const string PagesMultiplepages16x16office2013 = "pages_multiplepages_16x16office2013";
		public const string NavigationNavigationbar16x16office2013 = "navigation_navigationbar_16x16office2013";
		/// <summary>
		/// actions_new is in all six runs. The gray runs also carry edit_new, and 16x16gray adds
		/// miscellaneous_newwizard, which the 32x32gray run lacks.
		/// </summary>
		public const string ActionsNew16x16office2013 = "actions_new_16x16office2013";
		public const string MailNewcontact16x16office2013 = "mail_newcontact_16x16office2013";
		public const string MailNewfeed16x16office2013 = "mail_newfeed_16x16office2013";
		public const string MailNewmail16x16office2013 = "mail_newmail_16x16office2013";
		public const string TasksNewtask16x16office2013 = "tasks_newtask_16x16office2013";
		/// <summary>
		/// When two categories share an icon name, their relative order is not fixed across runs.
		/// Here navigation_next precedes arrows_next, and the same holds in the bare 16x16 and bare
		/// 32x32 runs, but the 32x32office2013 run and the 16x16gray run list arrows first. Code
		/// should not rely on position.
		/// </summary>
		public const string NavigationNext16x16office2013 = "navigation_next_16x16office2013";
		public const string ArrowsNext16x16office2013 = "arrows_next_16x16office2013";
		public const string ReportsNone16x16office2013 = "reports_none_16x16office2013";
		public const string ContentNotes16x16office2013 = "content_notes_16x16office2013";
		/// <summary>
		/// actions_open is in all six runs; the gray runs also have actions_openfile, which sorts
		/// immediately after it.
		/// </summary>
		public const string ActionsOpen16x16office2013 = "actions_open_16x16office2013";
		public const string ChartOpenhighlowclosecandlestick16x16office2013 = "chart_openhighlowclosecandlestick_16x16office2013";
		public const string ChartOpenhighlowclosestock16x16office2013 = "chart_openhighlowclosestock_16x16office2013";
		/// <summary>
		/// This 16x16 entry uses the stem operatingsyste in both name and value, and the bare 16x16
		/// run does the same. Both 32x32 colored runs use operatingsystem. Changing only the size
		/// part of this constant's name therefore does not reach the 32x32 entry; the stem must
		/// change too.
		/// </summary>
		public const string ProgrammingOperatingsyste16x16office2013 = "programming_operatingsyste_16x16office2013";
		/// <summary>
		/// support_packageproduct and support_product are different entries. packageproduct sorts
		/// under p before pagemargins because pac &lt; pag.
		/// </summary>
		public const string SupportPackageproduct16x16office2013 = "support_packageproduct_16x16office2013";
		/// <summary>
		/// pages_pagemargins is the single margins entry in the colored runs. The gray runs add
		/// four other_margins presets besides page_pagemargins.
		/// </summary>
		public const string PagesPagemargins16x16office2013 = "pages_pagemargins_16x16office2013";
		public const string PagesPageorientation16x16office2013 = "pages_pageorientation_16x16office2013";
		public const string SetupPagesetup16x16office2013 = "setup_pagesetup_16x16office2013";
		/// <summary>
		/// miscellaneous_palette and miscellaneous_colors are separate entries, at p and c
		/// respectively.
		/// </summary>
		public const string MiscellaneousPalette16x16office2013 = "miscellaneous_palette_16x16office2013";
		public const string PagesPapersize16x16office2013 = "pages_papersize_16x16office2013";
		/// <summary>
		/// reports_parameters in the colored runs becomes page_parameters in the gray runs.
		/// </summary>
		public const string ReportsParameters16x16office2013 = "reports_parameters_16x16office2013";
		public const string EditPaste16x16office2013 = "edit_paste_16x16office2013";
		/// <summary>
		/// The pictureshape names pictureshapefillcolor and pictureshapeoutlinecolor exist only in
		/// the colored runs and sort by fill &lt; outline.
		/// </summary>
		public const string FormatPictureshapefillcolor16x16office2013 = "format_pictureshapefillcolor_16x16office2013";
		public const string FormatPictureshapeoutlinecolor16x16office2013 = "format_pictureshapeoutlinecolor_16x16office2013";
		/// <summary>
		/// The pie names are pie, pielabelsdatalabels, pielabelstooltips, piestyledonut and
		/// piestylepie, ordered by the prefix rule and then l &lt; s. Only chart_pie has gray
		/// counterparts.
		/// </summary>
		public const string ChartPie16x16office2013 = "chart_pie_16x16office2013";
		public const string ChartPielabelsdatalabels16x16office2013 = "chart_pielabelsdatalabels_16x16office2013";
		public const string ChartPielabelstooltips16x16office2013 = "chart_pielabelstooltips_16x16office2013";
		public const string ChartPiestyledonut16x16office2013 = "chart_piestyledonut_16x16office2013";
		public const string ChartPiestylepie16x16office2013 = "chart_piestylepie_16x16office2013";
		public const string GridPivot16x16office2013 = "grid_pivot_16x16office2013";
		public const string ChartPoint16x16office2013 = "chart_point_16x16office2013";
		public const string ArrowsPrev16x16office2013 = "arrows_prev_16x16office2013";
		/// <summary>
		/// The print category holds preview, print, printdialog and printviapdf in the colored
		/// runs. The gray runs drop printviapdf and add print_previewchart, which the colored runs
		/// file as chart_previewchart.
		/// </summary>
		public const string PrintPreview16x16office2013 = "print_preview_16x16office2013";
		/// <summary>
		/// chart_previewchart falls between print_preview and navigation_previous. preview is a
		/// prefix of previewchart, and previewchart precedes previous because e &lt; o at the
		/// seventh letter.
		/// </summary>
		public const string ChartPreviewchart16x16office2013 = "chart_previewchart_16x16office2013";
		public const string NavigationPrevious16x16office2013 = "navigation_previous_16x16office2013";
		public const string PrintPrint16x16office2013 = "print_print_16x16office2013";
		public const string PrintPrintdialog16x16office2013 = "print_printdialog_16x16office2013";
		public const string PrintPrintviapdf16x16office2013 = "print_printviapdf_16x16office2013";
		public const string SupportProduct16x16office2013 = "support_product_16x16office2013";
		/// <summary>
		/// programming_programminglanguage gives ProgrammingProgramminglanguage16x16office2013,
		/// with the word repeated, as the category+name rule requires. It sorts before project
		/// since prog &lt; proj, and project precedes projectdirectory and projectfile by the
		/// prefix rule.
		/// </summary>
		public const string ProgrammingProgramminglanguage16x16office2013 = "programming_programminglanguage_16x16office2013";
		public const string ProgrammingProject16x16office2013 = "programming_project_16x16office2013";
		public const string ProgrammingProjectdirectory16x16office2013 = "programming_projectdirectory_16x16office2013";
		public const string ProgrammingProjectfile16x16office2013 = "programming_projectfile_16x16office2013";
		public const string SetupProperties16x16office2013 = "setup_properties_16x16office2013";
		/// <summary>
		/// people_publicfix is one of the people entries and, like the rest of that category, has
		/// no gray counterpart.
		/// </summary>
		public const string PeoplePublicfix16x16office2013 = "people_publicfix_16x16office2013";
		public const string MiscellaneousPublish16x16office2013 = "miscellaneous_publish_16x16office2013";
		public const string SupportQuestion16x16office2013 = "support_question_16x16office2013";
		/// <summary>
		/// The range names rangearea and rangebar sit together, while sidebysiderangebar, which
		/// contains rangebar, is filed under s.
		/// </summary>
		public const string ChartRangearea16x16office2013 = "chart_rangearea_16x16office2013";
		public const string ChartRangebar16x16office2013 = "chart_rangebar_16x16office2013";
		public const string SchedulingRecurrence16x16office2013 = "scheduling_recurrence_16x16office2013";
		public const string HistoryRedo16x16office2013 = "history_redo_16x16office2013";
		/// <summary>
		/// actions_refresh2 exists in the colored runs only; both gray runs keep actions_refresh
		/// alone. The constant name fuses the 2 with the suffix as ActionsRefresh216x16office2013.
		/// </summary>
		public const string ActionsRefresh16x16office2013 = "actions_refresh_16x16office2013";
		public const string ActionsRefresh216x16office2013 = "actions_refresh2_16x16office2013";
		/// <summary>
		/// The two office2013 runs use edit_remove. The two bare runs use actions_remove instead,
		/// and the gray runs use edit_remove again. So EditRemove32x32gray has a match in
		/// 32x32office2013 but not in bare 32x32.
		/// </summary>
		public const string EditRemove16x16office2013 = "edit_remove_16x16office2013";
		public const string ActionsRemoveitem16x16office2013 = "actions_removeitem_16x16office2013";
		public const string FormatReplace16x16office2013 = "format_replace_16x16office2013";
		public const string ReportsReport16x16office2013 = "reports_report_16x16office2013";
		public const string ActionsReset16x16office2013 = "actions_reset_16x16office2013";
		public const string PeopleRole16x16office2013 = "people_role_16x16office2013";
		/// <summary>
		/// The save category holds save, saveall, saveandclose, saveandnew, saveas, savedialog and
		/// saveto in the colored runs. The gray runs have the first six but no saveto.
		/// </summary>
		public const string SaveSave16x16office2013 = "save_save_16x16office2013";
		public const string SaveSaveall16x16office2013 = "save_saveall_16x16office2013";
		public const string SaveSaveandclose16x16office2013 = "save_saveandclose_16x16office2013";
		public const string SaveSaveandnew16x16office2013 = "save_saveandnew_16x16office2013";
		public const string SaveSaveas16x16office2013 = "save_saveas_16x16office2013";
		public const string SaveSavedialog16x16office2013 = "save_savedialog_16x16office2013";
		/// <summary>
		/// setup_savepagesetup sits inside the save names because saved &lt; savep &lt; savet. It
		/// is the only non-save entry between savedialog and saveto.
		/// </summary>
		public const string SetupSavepagesetup16x16office2013 = "setup_savepagesetup_16x16office2013";
		public const string SaveSaveto16x16office2013 = "save_saveto_16x16office2013";
		public const string ProgrammingScripts16x16office2013 = "programming_scripts_16x16office2013";
		/// <summary>
		/// actions_select appears only in the two office2013 runs, while actions_selectall is in
		/// all four colored runs. The gray runs use other_select and the other_selecttable names in
		/// place of both.
		/// </summary>
		public const string ActionsSelect16x16office2013 = "actions_select_16x16office2013";
		public const string ActionsSelectall16x16office2013 = "actions_selectall_16x16office2013";
		/// <summary>
		/// The mail send names in the colored runs are send plus sendcsv, sendimg, sendmht,
		/// sendpdf, sendrtf, sendtxt, sendxls and sendxlsx. That is a subset of the export formats,
		/// without doc, docx, epub, html, odt, xml and xps. The gray runs drop mail_send itself and
		/// add mail_sendfile.
		/// </summary>
		public const string MailSend16x16office2013 = "mail_send_16x16office2013";
		/// <summary>
		/// arrange_sendbackward and arrange_sendbehindtext interleave with the mail send names
		/// because every one of them starts with send. sendba and sendbe precede sendc, so they
		/// come before sendcsv.
		/// </summary>
		public const string ArrangeSendbackward16x16office2013 = "arrange_sendbackward_16x16office2013";
		public const string ArrangeSendbehindtext16x16office2013 = "arrange_sendbehindtext_16x16office2013";
		public const string MailSendcsv16x16office2013 = "mail_sendcsv_16x16office2013";
		public const string MailSendimg16x16office2013 = "mail_sendimg_16x16office2013";
		public const string MailSendmht16x16office2013 = "mail_sendmht_16x16office2013";
		public const string MailSendpdf16x16office2013 = "mail_sendpdf_16x16office2013";
		public const string MailSendrtf16x16office2013 = "mail_sendrtf_16x16office2013";
		/// <summary>
		/// arrange_sendtoback lands between sendrtf and sendtxt: r &lt; t puts it after sendrtf,
		/// and o &lt; x at the sixth letter puts it before sendtxt.
		/// </summary>
		public const string ArrangeSendtoback16x16office2013 = "arrange_sendtoback_16x16office2013";
		public const string MailSendtxt16x16office2013 = "mail_sendtxt_16x16office2013";
		public const string MailSendxls16x16office2013 = "mail_sendxls_16x16office2013";
		public const string MailSendxlsx16x16office2013 = "mail_sendxlsx_16x16office2013";
		/// <summary>
		/// reports_separator sorts among the s names, far from the empty separator entries filed
		/// under e.
		/// </summary>
		public const string ReportsSeparator16x16office2013 = "reports_separator_16x16office2013";
		/// <summary>
		/// actions_show and format_showhidden sit side by side via the prefix rule and are in all
		/// six runs. programming_showtestreport and scheduling_showworktimeonly follow because
		/// showh &lt; showt &lt; showw.
		/// </summary>
		public const string ActionsShow16x16office2013 = "actions_show_16x16office2013";
		public const string FormatShowhidden16x16office2013 = "format_showhidden_16x16office2013";
		public const string ProgrammingShowtestreport16x16office2013 = "programming_showtestreport_16x16office2013";
		public const string SchedulingShowworktimeonly16x16office2013 = "scheduling_showworktimeonly_16x16office2013";
		public const string ChartSidebysiderangebar16x16office2013 = "chart_sidebysiderangebar_16x16office2013";
		public const string SchedulingSnaptocells16x16office2013 = "scheduling_snaptocells_16x16office2013";
		public const string ProgrammingSolution16x16office2013 = "programming_solution_16x16office2013";
		/// <summary>
		/// data_sortasc precedes data_sortdesc since a &lt; d. The pair is present in all six runs.
		/// </summary>
		public const string DataSortasc16x16office2013 = "data_sortasc_16x16office2013";
		public const string DataSortdesc16x16office2013 = "data_sortdesc_16x16office2013";
		/// <summary>
		/// format_spellcheckasyoutype is in all six runs. Only the gray runs add format_spellcheck,
		/// which sorts just before it by the prefix rule.
		/// </summary>
		public const string FormatSpellcheckasyoutype16x16office2013 = "format_spellcheckasyoutype_16x16office2013";
		public const string ChartSpline16x16office2013 = "chart_spline_16x16office2013";
		public const string ChartSplinearea16x16office2013 = "chart_splinearea_16x16office2013";
		public const string SchedulingSplitappointment16x16office2013 = "scheduling_splitappointment_16x16office2013";
		public const string ArrangeSqare16x16office2013 = "arrange_sqare_16x16office2013";
		/// <summary>
		/// actions_squeeze and actions_stretch exist in all six runs but are separated by the
		/// stacked, status and step names, since sq &lt; st.
		/// </summary>
		public const string ActionsSqueeze16x16office2013 = "actions_squeeze_16x16office2013";
		public const string ChartStackedarea16x16office2013 = "chart_stackedarea_16x16office2013";
		public const string ChartStackedbar16x16office2013 = "chart_stackedbar_16x16office2013";
		public const string ChartStackedline16x16office2013 = "chart_stackedline_16x16office2013";
		public const string ChartStackedsplinearea16x16office2013 = "chart_stackedsplinearea_16x16office2013";
		/// <summary>
		/// tasks_status here becomes scheduling_status in the gray runs.
		/// </summary>
		public const string TasksStatus16x16office2013 = "tasks_status_16x16office2013";
		public const string ChartSteparea16x16office2013 = "chart_steparea_16x16office2013";
		public const string ChartStepline16x16office2013 = "chart_stepline_16x16office2013";
		public const string ActionsStretch16x16office2013 = "actions_stretch_16x16office2013";
		public const string FormatStrikeout16x16office2013 = "format_strikeout_16x16office2013";
		public const string FormatStrikeoutdouble16x16office2013 = "format_strikeoutdouble_16x16office2013";
		public const string FormatSubscript16x16office2013 = "format_subscript_16x16office2013";
		public const string SupportSuggestion16x16office2013 = "support_suggestion_16x16office2013";
		public const string DataSummary16x16office2013 = "data_summary_16x16office2013";
		public const string FormatSuperscript16x16office2013 = "format_superscript_16x16office2013";
		/// <summary>
		/// scheduling_switchtimescalesto exists in all six runs with the same value stem.
		/// </summary>
		public const string SchedulingSwitchtimescalesto16x16office2013 = "scheduling_switchtimescalesto_16x16office2013";
		public const string ProgrammingTag16x16office2013 = "programming_tag_16x16office2013";
		public const string TasksTask16x16office2013 = "tasks_task_16x16office2013";
		public const string PeopleTeam16x16office2013 = "people_team_16x16office2013";
		public const string ProgrammingTechnology16x16office2013 = "programming_technology_16x16office2013";
		public const string SupportTemplate16x16office2013 = "support_template_16x16office2013";
		public const string ContentTextbox16x16office2013 = "content_textbox_16x16office2013";
		public const string ArrangeThrough16x16office2013 = "arrange_through_16x16office2013";
		public const string ArrangeTight16x16office2013 = "arrange_tight_16x16office2013";
		/// <summary>
		/// scheduling_time, scheduling_timelineview and scheduling_today sort in that order: time
		/// is a prefix of timelineview, and timel precedes to because i &lt; o. Only timelineview
		/// and today have gray counterparts.
		/// </summary>
		public const string SchedulingTime16x16office2013 = "scheduling_time_16x16office2013";
		public const string SchedulingTimelineview16x16office2013 = "scheduling_timelineview_16x16office2013";
		public const string SchedulingToday16x16office2013 = "scheduling_today_16x16office2013";
		public const string ArrangeTopandbuttom16x16office2013 = "arrange_topandbuttom_16x16office2013";
		/// <summary>
		/// The three underline names keep the same order and category in all six runs, which lets a
		/// caller switch among them by changing the suffix only.
		/// </summary>
		public const string FormatUnderline16x16office2013 = "format_underline_16x16office2013";
		public const string FormatUnderlinedouble16x16office2013 = "format_underlinedouble_16x16office2013";
		public const string FormatUnderlineword16x16office2013 = "format_underlineword_16x16office2013";
		/// <summary>
		/// history_undo is present in all six runs, as is history_redo.
		/// </summary>
		public const string HistoryUndo16x16office2013 = "history_undo_16x16office2013";
		public const string NavigationUp16x16office2013 = "navigation_up_16x16office2013";
		public const string PeopleUsergroup16x16office2013 = "people_usergroup_16x16office2013";
		public const string ProgrammingVb16x16office2013 = "programming_vb_16x16office2013";
		public const string SupportVersion16x16office2013 = "support_version_16x16office2013";
		/// <summary>
		/// miscellaneous_video precedes miscellaneous_viewonweb because vid &lt; vie. Neither has a
		/// gray counterpart.
		/// </summary>
		public const string MiscellaneousVideo16x16office2013 = "miscellaneous_video_16x16office2013";
		public const string MiscellaneousViewonweb16x16office2013 = "miscellaneous_viewonweb_16x16office2013";
		public const string ContentWatermark16x16office2013 = "content_watermark_16x16office2013";
		/// <summary>
		/// scheduling_weekend precedes scheduling_weekview because e &lt; v. Only weekview exists
		/// in the gray runs.
		/// </summary>
		public const string SchedulingWeekend16x16office2013 = "scheduling_weekend_16x16office2013";
		public const string SchedulingWeekview16x16office2013 = "scheduling_weekview_16x16office2013";
		public const string MiscellaneousWindows16x16office2013 = "miscellaneous_windows_16x16office2013";
		/// <summary>
		/// The withtextwrapping entries carry a second segment with a vertical word then a
		/// horizontal word: bottom, center or top followed by center, left or right, nine in all,
		/// each with a three-segment value. The 16x16gray run has eight of them, without
		/// centercenter; the other five runs have all nine.
		/// </summary>
		public const string ArrangeWithtextwrappingBottomcenter16x16office2013 = "arrange_withtextwrapping_bottomcenter_16x16office2013";
		public const string ArrangeWithtextwrappingBottomleft16x16office2013 = "arrange_withtextwrapping_bottomleft_16x16office2013";
		public const string ArrangeWithtextwrappingBottomright16x16office2013 = "arrange_withtextwrapping_bottomright_16x16office2013";
		public const string ArrangeWithtextwrappingCentercenter16x16office2013 = "arrange_withtextwrapping_centercenter_16x16office2013";
		public const string ArrangeWithtextwrappingCenterleft16x16office2013 = "arrange_withtextwrapping_centerleft_16x16office2013";
		public const string ArrangeWithtextwrappingCenterright16x16office2013 = "arrange_withtextwrapping_centerright_16x16office2013";
		public const string ArrangeWithtextwrappingTopcenter16x16office2013 = "arrange_withtextwrapping_topcenter_16x16office2013";
		public const string ArrangeWithtextwrappingTopleft16x16office2013 = "arrange_withtextwrapping_topleft_16x16office2013";
		public const string ArrangeWithtextwrappingTopright16x16office2013 = "arrange_withtextwrapping_topright_16x16office2013";
		public const string MiscellaneousWizard16x16office2013 = "miscellaneous_wizard_16x16office2013";
		public const string SchedulingWorkweekview16x16office2013 = "scheduling_workweekview_16x16office2013";
		public const string ArrangeWraptext16x16office2013 = "arrange_wraptext_16x16office2013";
		/// <summary>
		/// The zoom category has zoom, zoom100, zoom2, zoomin and zoomout in all six runs. zoom100
		/// precedes zoom2 because 1 &lt; 2 as characters, not by numeric size. Its constant name
		/// fuses the digits with the suffix: ZoomZoom10016x16office2013 reads as zoom100 then
		/// 16x16office2013.
		/// </summary>
		public const string ZoomZoom16x16office2013 = "zoom_zoom_16x16office2013";
		public const string ZoomZoom10016x16office2013 = "zoom_zoom100_16x16office2013";
		public const string ZoomZoom216x16office2013 = "zoom_zoom2_16x16office2013";
		public const string ZoomZoomin16x16office2013 = "zoom_zoomin_16x16office2013";
		/// <summary>
		/// Last entry of the 16x16office2013 run; the next line begins the 32x32office2013 run.
		/// </summary>
		public const string ZoomZoomout16x16office2013 = "zoom_zoomout_16x16office2013";
		/// <summary>
		/// Start of the 32x32office2013 run, ending at ZoomZoomout32x32office2013. It mostly
		/// repeats the 16x16office2013 icon names in the same order. Moving from one run to the
		/// other usually means changing only the size part of the name. Traced:
		/// ActionsAdd16x16office2013 becomes ActionsAdd32x32office2013, with the value changing
		/// from actions_add_16x16office2013 to actions_add_32x32office2013. The exceptions are
		/// marked where they occur.
		/// </summary>
		public const string ActionsAdd32x32office2013 = "actions_add_32x32office2013";
		public const string ActionsAddfile32x32office2013 = "actions_addfile_32x32office2013";
		public const string ReportsAddfooter32x32office2013 = "reports_addfooter_32x32office2013";
		public const string ReportsAddgroupfooter32x32office2013 = "reports_addgroupfooter_32x32office2013";
		public const string ReportsAddgroupheader32x32office2013 = "reports_addgroupheader_32x32office2013";
		public const string ReportsAddheader32x32office2013 = "reports_addheader_32x32office2013";
		public const string ActionsAdditem32x32office2013 = "actions_additem_32x32office2013";
		public const string DataAddnewdatasource32x32office2013 = "data_addnewdatasource_32x32office2013";
		public const string FormatAligncenter32x32office2013 = "format_aligncenter_32x32office2013";
		public const string AlignmentAlignhorizontalbottom32x32office2013 = "alignment_alignhorizontalbottom_32x32office2013";
		public const string AlignmentAlignhorizontalbottom232x32office2013 = "alignment_alignhorizontalbottom2_32x32office2013";
		public const string AlignmentAlignhorizontalcenter32x32office2013 = "alignment_alignhorizontalcenter_32x32office2013";
		public const string AlignmentAlignhorizontalcenter232x32office2013 = "alignment_alignhorizontalcenter2_32x32office2013";
		public const string AlignmentAlignhorizontaltop32x32office2013 = "alignment_alignhorizontaltop_32x32office2013";
		public const string AlignmentAlignhorizontaltop232x32office2013 = "alignment_alignhorizontaltop2_32x32office2013";
		public const string FormatAlignjustify32x32office2013 = "format_alignjustify_32x32office2013";
		public const string FormatAlignleft32x32office2013 = "format_alignleft_32x32office2013";
		public const string FormatAlignright32x32office2013 = "format_alignright_32x32office2013";
		public const string AlignmentAlignverticalcenter32x32office2013 = "alignment_alignverticalcenter_32x32office2013";
		public const string AlignmentAlignverticalcenter232x32office2013 = "alignment_alignverticalcenter2_32x32office2013";
		public const string AlignmentAlignverticalleft32x32office2013 = "alignment_alignverticalleft_32x32office2013";
		public const string AlignmentAlignverticalleft232x32office2013 = "alignment_alignverticalleft2_32x32office2013";
		public const string AlignmentAlignverticalright32x32office2013 = "alignment_alignverticalright_32x32office2013";
		public const string AlignmentAlignverticalright232x32office2013 = "alignment_alignverticalright2_32x32office2013";
		public const string MailAnnouncement32x32office2013 = "mail_announcement_32x32office2013";
		public const string ActionsApply32x32office2013 = "actions_apply_32x32office2013";
		public const string ChartArea32x32office2013 = "chart_area_32x32office2013";
		public const string SupportArticle32x32office2013 = "support_article_32x32office2013";
		public const string PeopleAssignto32x32office2013 = "people_assignto_32x32office2013";
		public const string PeopleAssigntome32x32office2013 = "people_assigntome_32x32office2013";
		public const string MailAttachment32x32office2013 = "mail_attachment_32x32office2013";
		public const string NavigationBackward32x32office2013 = "navigation_backward_32x32office2013";
		public const string ChartBar32x32office2013 = "chart_bar_32x32office2013";
		public const string ContentBarcode32x32office2013 = "content_barcode_32x32office2013";
		public const string ArrangeBehindtext32x32office2013 = "arrange_behindtext_32x32office2013";
		public const string FormatBold32x32office2013 = "format_bold_32x32office2013";
		public const string SupportBreakingchange32x32office2013 = "support_breakingchange_32x32office2013";
		public const string ArrangeBringforward32x32office2013 = "arrange_bringforward_32x32office2013";
		public const string ArrangeBringtofront32x32office2013 = "arrange_bringtofront_32x32office2013";
		public const string ArrangeBringtofrontoftext32x32office2013 = "arrange_bringtofrontoftext_32x32office2013";
		public const string ChartBubble32x32office2013 = "chart_bubble_32x32office2013";
		public const string ProgrammingBugreport32x32office2013 = "programming_bugreport_32x32office2013";
		public const string ProgrammingBuild32x32office2013 = "programming_build_32x32office2013";
		public const string SchedulingCalendar32x32office2013 = "scheduling_calendar_32x32office2013";
		public const string ActionsCancel32x32office2013 = "actions_cancel_32x32office2013";
		public const string GridCards32x32office2013 = "grid_cards_32x32office2013";
		public const string SchedulingCellsautoheight32x32office2013 = "scheduling_cellsautoheight_32x32office2013";
		public const string FormatChangefontstyle32x32office2013 = "format_changefontstyle_32x32office2013";
		public const string ChartChart32x32office2013 = "chart_chart_32x32office2013";
		public const string ChartChartsrotate32x32office2013 = "chart_chartsrotate_32x32office2013";
		public const string ChartChartsshowlegend32x32office2013 = "chart_chartsshowlegend_32x32office2013";
		public const string ChartChartyaxissettings32x32office2013 = "chart_chartyaxissettings_32x32office2013";
		public const string ContentCheckbox32x32office2013 = "content_checkbox_32x32office2013";
		public const string ActionsClear32x32office2013 = "actions_clear_32x32office2013";
		public const string FilterClearfilter32x32office2013 = "filter_clearfilter_32x32office2013";
		public const string ActionsClearformatting32x32office2013 = "actions_clearformatting_32x32office2013";
		public const string ActionsClip32x32office2013 = "actions_clip_32x32office2013";
		public const string ActionsClose32x32office2013 = "actions_close_32x32office2013";
		public const string MiscellaneousColors32x32office2013 = "miscellaneous_colors_32x32office2013";
		public const string FormatColumns32x32office2013 = "format_columns_32x32office2013";
		public const string MiscellaneousComment32x32office2013 = "miscellaneous_comment_32x32office2013";
		public const string MailContact32x32office2013 = "mail_contact_32x32office2013";
		public const string MiscellaneousContent32x32office2013 = "miscellaneous_content_32x32office2013";
		public const string AlignmentContentarrangeincolums32x32office2013 = "alignment_contentarrangeincolums_32x32office2013";
		public const string AlignmentContentarrangeinrows32x32office2013 = "alignment_contentarrangeinrows_32x32office2013";
		public const string AlignmentContentautoarrange32x32office2013 = "alignment_contentautoarrange_32x32office2013";
		public const string ActionsConvert32x32office2013 = "actions_convert_32x32office2013";
		public const string ReportsConverttoparagraphs32x32office2013 = "reports_converttoparagraphs_32x32office2013";
		public const string EditCopy32x32office2013 = "edit_copy_32x32office2013";
		public const string MiscellaneousCountry32x32office2013 = "miscellaneous_country_32x32office2013";
		public const string FilterCrossdatasourcefiltering32x32office2013 = "filter_crossdatasourcefiltering_32x32office2013";
		public const string ProgrammingCsharp32x32office2013 = "programming_csharp_32x32office2013";
		public const string MiscellaneousCurrency32x32office2013 = "miscellaneous_currency_32x32office2013";
		public const string PeopleCustomer32x32office2013 = "people_customer_32x32office2013";
		public const string EditCustomization32x32office2013 = "edit_customization_32x32office2013";
		public const string GridCustomizegrid32x32office2013 = "grid_customizegrid_32x32office2013";
		public const string EditCut32x32office2013 = "edit_cut_32x32office2013";
		public const string DataDatabase32x32office2013 = "data_database_32x32office2013";
		public const string SchedulingDayview32x32office2013 = "scheduling_dayview_32x32office2013";
		public const string ActionsDelete32x32office2013 = "actions_delete_32x32office2013";
		public const string EditDelete32x32office2013 = "edit_delete_32x32office2013";
		public const string DataDeletedatasource32x32office2013 = "data_deletedatasource_32x32office2013";
		public const string ReportsDeletefooter32x32office2013 = "reports_deletefooter_32x32office2013";
		public const string ReportsDeletegroupfooter32x32office2013 = "reports_deletegroupfooter_32x32office2013";
		public const string ReportsDeletegroupheader32x32office2013 = "reports_deletegroupheader_32x32office2013";
		public const string ReportsDeleteheader32x32office2013 = "reports_deleteheader_32x32office2013";
		public const string ActionsDeletelist32x32office2013 = "actions_deletelist_32x32office2013";
		public const string ActionsDeletelist232x32office2013 = "actions_deletelist2_32x32office2013";
		public const string MiscellaneousDesign32x32office2013 = "miscellaneous_design_32x32office2013";
		public const string NavigationDocumentmap32x32office2013 = "navigation_documentmap_32x32office2013";
		public const string ArrowsDoublefirst32x32office2013 = "arrows_doublefirst_32x32office2013";
		public const string ArrowsDoublelast32x32office2013 = "arrows_doublelast_32x32office2013";
		public const string ArrowsDoublenext32x32office2013 = "arrows_doublenext_32x32office2013";
		public const string ArrowsDoubleprev32x32office2013 = "arrows_doubleprev_32x32office2013";
		public const string ActionsDownload32x32office2013 = "actions_download_32x32office2013";
		public const string ChartDrilldown32x32office2013 = "chart_drilldown_32x32office2013";
		public const string ChartDrilldownonargumentsChart32x32office2013 = "chart_drilldownonarguments_chart_32x32office2013";
		public const string ChartDrilldownonargumentsPie32x32office2013 = "chart_drilldownonarguments_pie_32x32office2013";
		public const string ChartDrilldownonseriesChart32x32office2013 = "chart_drilldownonseries_chart_32x32office2013";
		public const string ChartDrilldownonseriesPie32x32office2013 = "chart_drilldownonseries_pie_32x32office2013";
		public const string EditEdit32x32office2013 = "edit_edit_32x32office2013";
		public const string MailEditcontact32x32office2013 = "mail_editcontact_32x32office2013";
		public const string DataEditdatasource32x32office2013 = "data_editdatasource_32x32office2013";
		public const string MailEditfeed32x32office2013 = "mail_editfeed_32x32office2013";
		public const string ReportsEditpagehf32x32office2013 = "reports_editpagehf_32x32office2013";
		public const string TasksEdittask32x32office2013 = "tasks_edittask_32x32office2013";
		public const string ArrangeEditwrappoints32x32office2013 = "arrange_editwrappoints_32x32office2013";
		public const string MailEmailtemplate32x32office2013 = "mail_emailtemplate_32x32office2013";
		public const string PeopleEmployee32x32office2013 = "people_employee_32x32office2013";
		public const string ReportsEmptyparagraphseparator32x32office2013 = "reports_emptyparagraphseparator_32x32office2013";
		public const string ReportsEmptytablerowseparator32x32office2013 = "reports_emptytablerowseparator_32x32office2013";
		public const string SupportExample32x32office2013 = "support_example_32x32office2013";
		public const string ExportExport32x32office2013 = "export_export_32x32office2013";
		public const string ExportExportfile32x32office2013 = "export_exportfile_32x32office2013";
		public const string ExportExporttocsv32x32office2013 = "export_exporttocsv_32x32office2013";
		public const string ExportExporttodoc32x32office2013 = "export_exporttodoc_32x32office2013";
		public const string ExportExporttodocx32x32office2013 = "export_exporttodocx_32x32office2013";
		public const string ExportExporttoepub32x32office2013 = "export_exporttoepub_32x32office2013";
		public const string ExportExporttohtml32x32office2013 = "export_exporttohtml_32x32office2013";
		public const string ExportExporttoimg32x32office2013 = "export_exporttoimg_32x32office2013";
		public const string ExportExporttomht32x32office2013 = "export_exporttomht_32x32office2013";
		public const string ExportExporttoodt32x32office2013 = "export_exporttoodt_32x32office2013";
		public const string ExportExporttopdf32x32office2013 = "export_exporttopdf_32x32office2013";
		public const string ExportExporttortf32x32office2013 = "export_exporttortf_32x32office2013";
		public const string ExportExporttotxt32x32office2013 = "export_exporttotxt_32x32office2013";
		public const string ExportExporttoxls32x32office2013 = "export_exporttoxls_32x32office2013";
		public const string ExportExporttoxlsx32x32office2013 = "export_exporttoxlsx_32x32office2013";
		public const string ExportExporttoxml32x32office2013 = "export_exporttoxml_32x32office2013";
		public const string ExportExporttoxps32x32office2013 = "export_exporttoxps_32x32office2013";
		public const string SupportFeature32x32office2013 = "support_feature_32x32office2013";
		public const string MailFeeds32x32office2013 = "mail_feeds_32x32office2013";
		public const string FormatFillbackground32x32office2013 = "format_fillbackground_32x32office2013";
		public const string FilterFilter32x32office2013 = "filter_filter_32x32office2013";
		public const string FilterFilterbyargumentChart32x32office2013 = "filter_filterbyargument_chart_32x32office2013";
		public const string FilterFilterbyargumentPie32x32office2013 = "filter_filterbyargument_pie_32x32office2013";
		public const string FilterFilterbyseriesChart32x32office2013 = "filter_filterbyseries_chart_32x32office2013";
		public const string FilterFilterbyseriesPie32x32office2013 = "filter_filterbyseries_pie_32x32office2013";
		public const string FindFind32x32office2013 = "find_find_32x32office2013";
		public const string FindFindbyid32x32office2013 = "find_findbyid_32x32office2013";
		public const string FindFindcustomers32x32office2013 = "find_findcustomers_32x32office2013";
		public const string ArrowsFirst32x32office2013 = "arrows_first_32x32office2013";
		public const string FormatFontsize32x32office2013 = "format_fontsize_32x32office2013";
		public const string FormatFontsizedecrease32x32office2013 = "format_fontsizedecrease_32x32office2013";
		public const string FormatFontsizeincrease32x32office2013 = "format_fontsizeincrease_32x32office2013";
		public const string ProgrammingForcetesting32x32office2013 = "programming_forcetesting_32x32office2013";
		public const string NavigationForward32x32office2013 = "navigation_forward_32x32office2013";
		public const string ChartFullstackedarea32x32office2013 = "chart_fullstackedarea_32x32office2013";
		public const string ChartFullstackedbar32x32office2013 = "chart_fullstackedbar_32x32office2013";
		public const string ChartFullstackedline32x32office2013 = "chart_fullstackedline_32x32office2013";
		public const string ChartFullstackedsplinearea32x32office2013 = "chart_fullstackedsplinearea_32x32office2013";
		public const string GaugesGaugestylefullcircular32x32office2013 = "gauges_gaugestylefullcircular_32x32office2013";
		public const string GaugesGaugestylehalfcircular32x32office2013 = "gauges_gaugestylehalfcircular_32x32office2013";
		public const string GaugesGaugestyleleftquartercircular32x32office2013 = "gauges_gaugestyleleftquartercircular_32x32office2013";
		public const string GaugesGaugestylelinearhorizontal32x32office2013 = "gauges_gaugestylelinearhorizontal_32x32office2013";
		public const string GaugesGaugestylelinearvertical32x32office2013 = "gauges_gaugestylelinearvertical_32x32office2013";
		public const string GaugesGaugestylerightquartercircular32x32office2013 = "gauges_gaugestylerightquartercircular_32x32office2013";
		public const string GaugesGaugestylethreeforthcircular32x32office2013 = "gauges_gaugestylethreeforthcircular_32x32office2013";
		public const string GridGrid32x32office2013 = "grid_grid_32x32office2013";
		public const string ActionsGroup32x32office2013 = "actions_group_32x32office2013";
		public const string ReportsGroupfieldcollection32x32office2013 = "reports_groupfieldcollection_32x32office2013";
		public const string ReportsGroupfooter32x32office2013 = "reports_groupfooter_32x32office2013";
		public const string ReportsGroupheader32x32office2013 = "reports_groupheader_32x32office2013";
		public const string FormatHiddentext32x32office2013 = "format_hiddentext_32x32office2013";
		public const string ActionsHide32x32office2013 = "actions_hide_32x32office2013";
		public const string MiscellaneousHighlightactiveelements32x32office2013 = "miscellaneous_highlightactiveelements_32x32office2013";
		public const string FormatHighlightfield32x32office2013 = "format_highlightfield_32x32office2013";
		public const string ChartHighlowclose32x32office2013 = "chart_highlowclose_32x32office2013";
		public const string HistoryHistoryitem32x32office2013 = "history_historyitem_32x32office2013";
		public const string NavigationHome32x32office2013 = "navigation_home_32x32office2013";
		public const string ProgrammingIde32x32office2013 = "programming_ide_32x32office2013";
		public const string FilterIgnoremasterfilter32x32office2013 = "filter_ignoremasterfilter_32x32office2013";
		public const string ContentImage32x32office2013 = "content_image_32x32office2013";
		public const string ActionsImportimage32x32office2013 = "actions_importimage_32x32office2013";
		public const string FormatIndentdecrease32x32office2013 = "format_indentdecrease_32x32office2013";
		public const string FormatIndentincrease32x32office2013 = "format_indentincrease_32x32office2013";
		public const string SupportIndex32x32office2013 = "support_index_32x32office2013";
		public const string SupportInfo32x32office2013 = "support_info_32x32office2013";
		public const string ArrangeInfrontoftext32x32office2013 = "arrange_infrontoftext_32x32office2013";
		public const string ArrangeInlinewithtext32x32office2013 = "arrange_inlinewithtext_32x32office2013";
		public const string ActionsInsert32x32office2013 = "actions_insert_32x32office2013";
		public const string ReportsInsertfooter32x32office2013 = "reports_insertfooter_32x32office2013";
		public const string ReportsInsertheader32x32office2013 = "reports_insertheader_32x32office2013";
		public const string PagesInsertpagebreak32x32office2013 = "pages_insertpagebreak_32x32office2013";
		public const string FilterInsertrangefilter32x32office2013 = "filter_insertrangefilter_32x32office2013";
		public const string SupportIssue32x32office2013 = "support_issue_32x32office2013";
		public const string FormatItalic32x32office2013 = "format_italic_32x32office2013";
		public const string SupportKnowledgebasearticle32x32office2013 = "support_knowledgebasearticle_32x32office2013";
		public const string ChartKpi32x32office2013 = "chart_kpi_32x32office2013";
		public const string MiscellaneousLanguage32x32office2013 = "miscellaneous_language_32x32office2013";
		public const string ArrowsLast32x32office2013 = "arrows_last_32x32office2013";
		public const string ChartLine32x32office2013 = "chart_line_32x32office2013";
		public const string FormatListbullets32x32office2013 = "format_listbullets_32x32office2013";
		public const string FormatListmultilevel32x32office2013 = "format_listmultilevel_32x32office2013";
		public const string FormatListnumbers32x32office2013 = "format_listnumbers_32x32office2013";
		public const string ActionsLoadfrom32x32office2013 = "actions_loadfrom_32x32office2013";
		public const string SetupLoadpagesetup32x32office2013 = "setup_loadpagesetup_32x32office2013";
		public const string MailMail32x32office2013 = "mail_mail_32x32office2013";
		public const string FilterMasterfilter32x32office2013 = "filter_masterfilter_32x32office2013";
		public const string ActionsMerge32x32office2013 = "actions_merge_32x32office2013";
		public const string SchedulingMonthview32x32office2013 = "scheduling_monthview_32x32office2013";
		public const string ArrangeMorelayoutoptions32x32office2013 = "arrange_morelayoutoptions_32x32office2013";
		public const string ArrowsMovedown32x32office2013 = "arrows_movedown_32x32office2013";
		public const string ArrowsMoveup32x32office2013 = "arrows_moveup_32x32office2013";
		public const string PagesMultiplepages32x32office2013 = "pages_multiplepages_32x32office2013";
		public const string NavigationNavigationbar32x32office2013 = "navigation_navigationbar_32x32office2013";
		public const string ActionsNew32x32office2013 = "actions_new_32x32office2013";
		public const string MailNewcontact32x32office2013 = "mail_newcontact_32x32office2013";
		public const string MailNewfeed32x32office2013 = "mail_newfeed_32x32office2013";
		public const string MailNewmail32x32office2013 = "mail_newmail_32x32office2013";
		public const string TasksNewtask32x32office2013 = "tasks_newtask_32x32office2013";
		/// <summary>
		/// In this run arrows_next is listed before navigation_next, the reverse of the
		/// 16x16office2013 run. Both values exist in both runs, so only the position differs.
		/// </summary>
		public const string ArrowsNext32x32office2013 = "arrows_next_32x32office2013";
		public const string NavigationNext32x32office2013 = "navigation_next_32x32office2013";
		public const string ReportsNone32x32office2013 = "reports_none_32x32office2013";
		public const string ContentNotes32x32office2013 = "content_notes_32x32office2013";
		public const string ActionsOpen32x32office2013 = "actions_open_32x32office2013";
		public const string ChartOpenhighlowclosecandlestick32x32office2013 = "chart_openhighlowclosecandlestick_32x32office2013";
		public const string ChartOpenhighlowclosestock32x32office2013 = "chart_openhighlowclosestock_32x32office2013";
		/// <summary>
		/// Here the stem is operatingsystem, unlike the operatingsyste stem of the 16x16 colored
		/// runs. ProgrammingOperatingsystem32x32office2013 and
		/// ProgrammingOperatingsyste16x16office2013 are the matching pair across sizes.
		/// </summary>
		public const string ProgrammingOperatingsystem32x32office2013 = "programming_operatingsystem_32x32office2013";
		public const string SupportPackageproduct32x32office2013 = "support_packageproduct_32x32office2013";
		public const string PagesPagemargins32x32office2013 = "pages_pagemargins_32x32office2013";
		public const string PagesPageorientation32x32office2013 = "pages_pageorientation_32x32office2013";
		/// <summary>
		/// pageorientationlandscape and pageorientationportrait exist only in the 32x32 runs: this
		/// one, bare 32x32 and, under the page category, 32x32gray. No 16x16 run has them. They
		/// sort after pageorientation by the prefix rule.
		/// </summary>
		public const string PagesPageorientationlandscape32x32office2013 = "pages_pageorientationlandscape_32x32office2013";
		public const string PagesPageorientationportrait32x32office2013 = "pages_pageorientationportrait_32x32office2013";
		public const string SetupPagesetup32x32office2013 = "setup_pagesetup_32x32office2013";
		public const string MiscellaneousPalette32x32office2013 = "miscellaneous_palette_32x32office2013";
		public const string PagesPapersize32x32office2013 = "pages_papersize_32x32office2013";
		public const string ReportsParameters32x32office2013 = "reports_parameters_32x32office2013";
		public const string EditPaste32x32office2013 = "edit_paste_32x32office2013";
		public const string FormatPictureshapefillcolor32x32office2013 = "format_pictureshapefillcolor_32x32office2013";
		public const string FormatPictureshapeoutlinecolor32x32office2013 = "format_pictureshapeoutlinecolor_32x32office2013";
		public const string ChartPie32x32office2013 = "chart_pie_32x32office2013";
		public const string ChartPielabelsdatalabels32x32office2013 = "chart_pielabelsdatalabels_32x32office2013";
		public const string ChartPielabelstooltips32x32office2013 = "chart_pielabelstooltips_32x32office2013";
		public const string ChartPiestyledonut32x32office2013 = "chart_piestyledonut_32x32office2013";
		public const string ChartPiestylepie32x32office2013 = "chart_piestylepie_32x32office2013";
		public const string GridPivot32x32office2013 = "grid_pivot_32x32office2013";
		public const string ChartPoint32x32office2013 = "chart_point_32x32office2013";
		public const string ArrowsPrev32x32office2013 = "arrows_prev_32x32office2013";
		public const string PrintPreview32x32office2013 = "print_preview_32x32office2013";
		public const string ChartPreviewchart32x32office2013 = "chart_previewchart_32x32office2013";
		public const string NavigationPrevious32x32office2013 = "navigation_previous_32x32office2013";
		public const string PrintPrint32x32office2013 = "print_print_32x32office2013";
		public const string PrintPrintdialog32x32office2013 = "print_printdialog_32x32office2013";
		public const string PrintPrintviapdf32x32office2013 = "print_printviapdf_32x32office2013";
		public const string SupportProduct32x32office2013 = "support_product_32x32office2013";
		public const string ProgrammingProgramminglanguage32x32office2013 = "programming_programminglanguage_32x32office2013";
		public const string ProgrammingProject32x32office2013 = "programming_project_32x32office2013";
		public const string ProgrammingProjectdirectory32x32office2013 = "programming_projectdirectory_32x32office2013";
		public const string ProgrammingProjectfile32x32office2013 = "programming_projectfile_32x32office2013";
		public const string SetupProperties32x32office2013 = "setup_properties_32x32office2013";
		public const string PeoplePublicfix32x32office2013 = "people_publicfix_32x32office2013";
		public const string MiscellaneousPublish32x32office2013 = "miscellaneous_publish_32x32office2013";
		public const string SupportQuestion32x32office2013 = "support_question_32x32office2013";
		public const string ChartRangearea32x32office2013 = "chart_rangearea_32x32office2013";
		public const string ChartRangebar32x32office2013 = "chart_rangebar_32x32office2013";
		public const string SchedulingRecurrence32x32office2013 = "scheduling_recurrence_32x32office2013";
		public const string HistoryRedo32x32office2013 = "history_redo_32x32office2013";
		public const string ActionsRefresh32x32office2013 = "actions_refresh_32x32office2013";
		public const string ActionsRefresh232x32office2013 = "actions_refresh2_32x32office2013";
		public const string EditRemove32x32office2013 = "edit_remove_32x32office2013";
		public const string ActionsRemoveitem32x32office2013 = "actions_removeitem_32x32office2013";
		public const string FormatReplace32x32office2013 = "format_replace_32x32office2013";
		public const string ReportsReport32x32office2013 = "reports_report_32x32office2013";
		public const string ActionsReset32x32office2013 = "actions_reset_32x32office2013";
		public const string PeopleRole32x32office2013 = "people_role_32x32office2013";
		public const string SaveSave32x32office2013 = "save_save_32x32office2013";
		public const string SaveSaveall32x32office2013 = "save_saveall_32x32office2013";
		public const string SaveSaveandclose32x32office2013 = "save_saveandclose_32x32office2013";
		public const string SaveSaveandnew32x32office2013 = "save_saveandnew_32x32office2013";
		public const string SaveSaveas32x32office2013 = "save_saveas_32x32office2013";
		public const string SaveSavedialog32x32office2013 = "save_savedialog_32x32office2013";
		public const string SetupSavepagesetup32x32office2013 = "setup_savepagesetup_32x32office2013";
		public const string SaveSaveto32x32office2013 = "save_saveto_32x32office2013";
		public const string ProgrammingScripts32x32office2013 = "programming_scripts_32x32office2013";
		public const string ActionsSelect32x32office2013 = "actions_select_32x32office2013";
		public const string ActionsSelectall32x32office2013 = "actions_selectall_32x32office2013";
		public const string MailSend32x32office2013 = "mail_send_32x32office2013";
		public const string ArrangeSendbackward32x32office2013 = "arrange_sendbackward_32x32office2013";
		public const string ArrangeSendbehindtext32x32office2013 = "arrange_sendbehindtext_32x32office2013";
		public const string MailSendcsv32x32office2013 = "mail_sendcsv_32x32office2013";
		public const string MailSendimg32x32office2013 = "mail_sendimg_32x32office2013";
		public const string MailSendmht32x32office2013 = "mail_sendmht_32x32office2013";
		public const string MailSendpdf32x32office2013 = "mail_sendpdf_32x32office2013";
		public const string MailSendrtf32x32office2013 = "mail_sendrtf_32x32office2013";
		public const string ArrangeSendtoback32x32office2013 = "arrange_sendtoback_32x32office2013";
		public const string MailSendtxt32x32office2013 = "mail_sendtxt_32x32office2013";
		public const string MailSendxls32x32office2013 = "mail_sendxls_32x32office2013";
		public const string MailSendxlsx32x32office2013 = "mail_sendxlsx_32x32office2013";
		public const string ReportsSeparator32x32office2013 = "reports_separator_32x32office2013";
		public const string ActionsShow32x32office2013 = "actions_show_32x32office2013";
		public const string FormatShowhidden32x32office2013 = "format_showhidden_32x32office2013";
		public const string ProgrammingShowtestreport32x32office2013 = "programming_showtestreport_32x32office2013";
		public const string SchedulingShowworktimeonly32x32office2013 = "scheduling_showworktimeonly_32x32office2013";
		public const string ChartSidebysiderangebar32x32office2013 = "chart_sidebysiderangebar_32x32office2013";
		public const string SchedulingSnaptocells32x32office2013 = "scheduling_snaptocells_32x32office2013";
		public const string ProgrammingSolution32x32office2013 = "programming_solution_32x32office2013";
		public const string DataSortasc32x32office2013 = "data_sortasc_32x32office2013";
		public const string DataSortdesc32x32office2013 = "data_sortdesc_32x32office2013";
		public const string FormatSpellcheckasyoutype32x32office2013 = "format_spellcheckasyoutype_32x32office2013";
		public const string ChartSpline32x32office2013 = "chart_spline_32x32office2013";
		public const string ChartSplinearea32x32office2013 = "chart_splinearea_32x32office2013";
		public const string SchedulingSplitappointment32x32office2013 = "scheduling_splitappointment_32x32office2013";
		public const string ArrangeSqare32x32office2013 = "arrange_sqare_32x32office2013";
		public const string ActionsSqueeze32x32office2013 = "actions_squeeze_32x32office2013";
		public const string ChartStackedarea32x32office2013 = "chart_stackedarea_32x32office2013";
		public const string ChartStackedbar32x32office2013 = "chart_stackedbar_32x32office2013";
		public const string ChartStackedline32x32office2013 = "chart_stackedline_32x32office2013";
		public const string ChartStackedsplinearea32x32office2013 = "chart_stackedsplinearea_32x32office2013";
		public const string TasksStatus32x32office2013 = "tasks_status_32x32office2013";
		public const string ChartSteparea32x32office2013 = "chart_steparea_32x32office2013";
		public const string ChartStepline32x32office2013 = "chart_stepline_32x32office2013";
		public const string ActionsStretch32x32office2013 = "actions_stretch_32x32office2013";
		public const string FormatStrikeout32x32office2013 = "format_strikeout_32x32office2013";
		public const string FormatStrikeoutdouble32x32office2013 = "format_strikeoutdouble_32x32office2013";
		public const string FormatSubscript32x32office2013 = "format_subscript_32x32office2013";
		public const string SupportSuggestion32x32office2013 = "support_suggestion_32x32office2013";
		public const string DataSummary32x32office2013 = "data_summary_32x32office2013";
		public const string FormatSuperscript32x32office2013 = "format_superscript_32x32office2013";
		public const string SchedulingSwitchtimescalesto32x32office2013 = "scheduling_switchtimescalesto_32x32office2013";
		public const string ProgrammingTag32x32office2013 = "programming_tag_32x32office2013";
		public const string TasksTask32x32office2013 = "tasks_task_32x32office2013";
		public const string PeopleTeam32x32office2013 = "people_team_32x32office2013";
		public const string ProgrammingTechnology32x32office2013 = "programming_technology_32x32office2013";
		public const string SupportTemplate32x32office2013 = "support_template_32x32office2013";
		public const string ContentTextbox32x32office2013 = "content_textbox_32x32office2013";
		public const string ArrangeThrough32x32office2013 = "arrange_through_32x32office2013";
		public const string ArrangeTight32x32office2013 = "arrange_tight_32x32office2013";
		public const string SchedulingTime32x32office2013 = "scheduling_time_32x32office2013";
		public const string SchedulingTimelineview32x32office2013 = "scheduling_timelineview_32x32office2013";
		public const string SchedulingToday32x32office2013 = "scheduling_today_32x32office2013";
		public const string ArrangeTopandbuttom32x32office2013 = "arrange_topandbuttom_32x32office2013";
		public const string FormatUnderline32x32office2013 = "format_underline_32x32office2013";
		public const string FormatUnderlinedouble32x32office2013 = "format_underlinedouble_32x32office2013";
		public const string FormatUnderlineword32x32office2013 = "format_underlineword_32x32office2013";
		public const string HistoryUndo32x32office2013 = "history_undo_32x32office2013";
		public const string NavigationUp32x32office2013 = "navigation_up_32x32office2013";
		public const string PeopleUsergroup32x32office2013 = "people_usergroup_32x32office2013";
		public const string ProgrammingVb32x32office2013 = "programming_vb_32x32office2013";
		public const string SupportVersion32x32office2013 = "support_version_32x32office2013";
		public const string MiscellaneousVideo32x32office2013 = "miscellaneous_video_32x32office2013";
		public const string MiscellaneousViewonweb32x32office2013 = "miscellaneous_viewonweb_32x32office2013";
		public const string ContentWatermark32x32office2013 = "content_watermark_32x32office2013";
		public const string SchedulingWeekend32x32office2013 = "scheduling_weekend_32x32office2013";
		public const string SchedulingWeekview32x32office2013 = "scheduling_weekview_32x32office2013";
		public const string MiscellaneousWindows32x32office2013 = "miscellaneous_windows_32x32office2013";
		public const string ArrangeWithtextwrappingBottomcenter32x32office2013 = "arrange_withtextwrapping_bottomcenter_32x32office2013";
		public const string ArrangeWithtextwrappingBottomleft32x32office2013 = "arrange_withtextwrapping_bottomleft_32x32office2013";
		public const string ArrangeWithtextwrappingBottomright32x32office2013 = "arrange_withtextwrapping_bottomright_32x32office2013";
		public const string ArrangeWithtextwrappingCentercenter32x32office2013 = "arrange_withtextwrapping_centercenter_32x32office2013";
		public const string ArrangeWithtextwrappingCenterleft32x32office2013 = "arrange_withtextwrapping_centerleft_32x32office2013";
		public const string ArrangeWithtextwrappingCenterright32x32office2013 = "arrange_withtextwrapping_centerright_32x32office2013";
		public const string ArrangeWithtextwrappingTopcenter32x32office2013 = "arrange_withtextwrapping_topcenter_32x32office2013";
		public const string ArrangeWithtextwrappingTopleft32x32office2013 = "arrange_withtextwrapping_topleft_32x32office2013";
		public const string ArrangeWithtextwrappingTopright32x32office2013 = "arrange_withtextwrapping_topright_32x32office2013";
		public const string MiscellaneousWizard32x32office2013 = "miscellaneous_wizard_32x32office2013";
		public const string SchedulingWorkweekview32x32office2013 = "scheduling_workweekview_32x32office2013";
		public const string ArrangeWraptext32x32office2013 = "arrange_wraptext_32x32office2013";
		public const string ZoomZoom32x32office2013 = "zoom_zoom_32x32office2013";
		public const string ZoomZoom10032x32office2013 = "zoom_zoom100_32x32office2013";
		public const string ZoomZoom232x32office2013 = "zoom_zoom2_32x32office2013";
		public const string ZoomZoomin32x32office2013 = "zoom_zoomin_32x32office2013";
		/// <summary>
		/// Last entry of the 32x32office2013 run; the bare 16x16 run follows.
		/// </summary>
		public const string ZoomZoomout32x32office2013 = "zoom_zoomout_32x32office2013";
		/// <summary>
		/// Start of the bare 16x16 run, whose values end in _16x16 with no style word, so the
		/// constant names end in 16x16. Traced: actions_add_16x16 gives ActionsAdd16x16. Against
		/// 16x16office2013 it adds mail_attach, miscellaneous_folderpanel, actions_reading and
		/// actions_remove, and drops actions_delete, edit_remove and actions_select.
		/// </summary>
		public const string ActionsAdd16x16 = "actions_add_16x16";
		public const string ActionsAddfile16x16 = "actions_addfile_16x16";
		public const string ReportsAddfooter16x16 = "reports_addfooter_16x16";
		public const string ReportsAddgroupfooter16x16 = "reports_addgroupfooter_16x16";
		public const string ReportsAddgroupheader16x16 = "reports_addgroupheader_16x16";
		public const string ReportsAddheader16x16 = "reports_addheader_16x16";
		public const string ActionsAdditem16x16 = "actions_additem_16x16";
		public const string DataAddnewdatasource16x16 = "data_addnewdatasource_16x16";
		public const string FormatAligncenter16x16 = "format_aligncenter_16x16";
		public const string AlignmentAlignhorizontalbottom16x16 = "alignment_alignhorizontalbottom_16x16";
		public const string AlignmentAlignhorizontalbottom216x16 = "alignment_alignhorizontalbottom2_16x16";
		public const string AlignmentAlignhorizontalcenter16x16 = "alignment_alignhorizontalcenter_16x16";
		public const string AlignmentAlignhorizontalcenter216x16 = "alignment_alignhorizontalcenter2_16x16";
		public const string AlignmentAlignhorizontaltop16x16 = "alignment_alignhorizontaltop_16x16";
		public const string AlignmentAlignhorizontaltop216x16 = "alignment_alignhorizontaltop2_16x16";
		public const string FormatAlignjustify16x16 = "format_alignjustify_16x16";
		public const string FormatAlignleft16x16 = "format_alignleft_16x16";
		public const string FormatAlignright16x16 = "format_alignright_16x16";
		public const string AlignmentAlignverticalcenter16x16 = "alignment_alignverticalcenter_16x16";
		public const string AlignmentAlignverticalcenter216x16 = "alignment_alignverticalcenter2_16x16";
		public const string AlignmentAlignverticalleft16x16 = "alignment_alignverticalleft_16x16";
		public const string AlignmentAlignverticalleft216x16 = "alignment_alignverticalleft2_16x16";
		public const string AlignmentAlignverticalright16x16 = "alignment_alignverticalright_16x16";
		public const string AlignmentAlignverticalright216x16 = "alignment_alignverticalright2_16x16";
		public const string MailAnnouncement16x16 = "mail_announcement_16x16";
		public const string ActionsApply16x16 = "actions_apply_16x16";
		public const string ChartArea16x16 = "chart_area_16x16";
		public const string SupportArticle16x16 = "support_article_16x16";
		public const string PeopleAssignto16x16 = "people_assignto_16x16";
		public const string PeopleAssigntome16x16 = "people_assigntome_16x16";
		/// <summary>
		/// mail_attach sorts before mail_attachment by the prefix rule. It is one of the bare-run
		/// additions and has no office2013 counterpart.
		/// </summary>
		public const string MailAttach16x16 = "mail_attach_16x16";
		public const string MailAttachment16x16 = "mail_attachment_16x16";
		public const string NavigationBackward16x16 = "navigation_backward_16x16";
		public const string ChartBar16x16 = "chart_bar_16x16";
		public const string ContentBarcode16x16 = "content_barcode_16x16";
		public const string ArrangeBehindtext16x16 = "arrange_behindtext_16x16";
		public const string FormatBold16x16 = "format_bold_16x16";
		public const string SupportBreakingchange16x16 = "support_breakingchange_16x16";
		public const string ArrangeBringforward16x16 = "arrange_bringforward_16x16";
		public const string ArrangeBringtofront16x16 = "arrange_bringtofront_16x16";
		public const string ArrangeBringtofrontoftext16x16 = "arrange_bringtofrontoftext_16x16";
		public const string ChartBubble16x16 = "chart_bubble_16x16";
		public const string ProgrammingBugreport16x16 = "programming_bugreport_16x16";
		public const string ProgrammingBuild16x16 = "programming_build_16x16";
		public const string SchedulingCalendar16x16 = "scheduling_calendar_16x16";
		public const string ActionsCancel16x16 = "actions_cancel_16x16";
		public const string GridCards16x16 = "grid_cards_16x16";
		public const string SchedulingCellsautoheight16x16 = "scheduling_cellsautoheight_16x16";
		public const string FormatChangefontstyle16x16 = "format_changefontstyle_16x16";
		public const string ChartChart16x16 = "chart_chart_16x16";
		public const string ChartChartsrotate16x16 = "chart_chartsrotate_16x16";
		public const string ChartChartsshowlegend16x16 = "chart_chartsshowlegend_16x16";
		public const string ChartChartyaxissettings16x16 = "chart_chartyaxissettings_16x16";
		public const string ContentCheckbox16x16 = "content_checkbox_16x16";
		public const string ActionsClear16x16 = "actions_clear_16x16";
		public const string FilterClearfilter16x16 = "filter_clearfilter_16x16";
		public const string ActionsClearformatting16x16 = "actions_clearformatting_16x16";
		public const string ActionsClip16x16 = "actions_clip_16x16";
		public const string ActionsClose16x16 = "actions_close_16x16";
		public const string MiscellaneousColors16x16 = "miscellaneous_colors_16x16";
		public const string FormatColumns16x16 = "format_columns_16x16";
		public const string MiscellaneousComment16x16 = "miscellaneous_comment_16x16";
		public const string MailContact16x16 = "mail_contact_16x16";
		public const string MiscellaneousContent16x16 = "miscellaneous_content_16x16";
		public const string AlignmentContentarrangeincolums16x16 = "alignment_contentarrangeincolums_16x16";
		public const string AlignmentContentarrangeinrows16x16 = "alignment_contentarrangeinrows_16x16";
		public const string AlignmentContentautoarrange16x16 = "alignment_contentautoarrange_16x16";
		public const string ActionsConvert16x16 = "actions_convert_16x16";
		public const string ReportsConverttoparagraphs16x16 = "reports_converttoparagraphs_16x16";
		public const string EditCopy16x16 = "edit_copy_16x16";
		public const string MiscellaneousCountry16x16 = "miscellaneous_country_16x16";
		public const string FilterCrossdatasourcefiltering16x16 = "filter_crossdatasourcefiltering_16x16";
		public const string ProgrammingCsharp16x16 = "programming_csharp_16x16";
		public const string MiscellaneousCurrency16x16 = "miscellaneous_currency_16x16";
		public const string PeopleCustomer16x16 = "people_customer_16x16";
		public const string EditCustomization16x16 = "edit_customization_16x16";
		public const string GridCustomizegrid16x16 = "grid_customizegrid_16x16";
		public const string EditCut16x16 = "edit_cut_16x16";
		public const string DataDatabase16x16 = "data_database_16x16";
		public const string SchedulingDayview16x16 = "scheduling_dayview_16x16";
		/// <summary>
		/// Only edit_delete is present in this run; there is no actions_delete line between dayview
		/// and deletedatasource as there is in the office2013 runs.
		/// </summary>
		public const string EditDelete16x16 = "edit_delete_16x16";
		public const string DataDeletedatasource16x16 = "data_deletedatasource_16x16";
		public const string ReportsDeletefooter16x16 = "reports_deletefooter_16x16";
		public const string ReportsDeletegroupfooter16x16 = "reports_deletegroupfooter_16x16";
		public const string ReportsDeletegroupheader16x16 = "reports_deletegroupheader_16x16";
		public const string ReportsDeleteheader16x16 = "reports_deleteheader_16x16";
		public const string ActionsDeletelist16x16 = "actions_deletelist_16x16";
		public const string ActionsDeletelist216x16 = "actions_deletelist2_16x16";
		public const string MiscellaneousDesign16x16 = "miscellaneous_design_16x16";
		public const string NavigationDocumentmap16x16 = "navigation_documentmap_16x16";
		public const string ArrowsDoublefirst16x16 = "arrows_doublefirst_16x16";
		public const string ArrowsDoublelast16x16 = "arrows_doublelast_16x16";
		public const string ArrowsDoublenext16x16 = "arrows_doublenext_16x16";
		public const string ArrowsDoubleprev16x16 = "arrows_doubleprev_16x16";
		public const string ActionsDownload16x16 = "actions_download_16x16";
		public const string ChartDrilldown16x16 = "chart_drilldown_16x16";
		public const string ChartDrilldownonargumentsChart16x16 = "chart_drilldownonarguments_chart_16x16";
		public const string ChartDrilldownonargumentsPie16x16 = "chart_drilldownonarguments_pie_16x16";
		public const string ChartDrilldownonseriesChart16x16 = "chart_drilldownonseries_chart_16x16";
		public const string ChartDrilldownonseriesPie16x16 = "chart_drilldownonseries_pie_16x16";
		public const string EditEdit16x16 = "edit_edit_16x16";
		public const string MailEditcontact16x16 = "mail_editcontact_16x16";
		public const string DataEditdatasource16x16 = "data_editdatasource_16x16";
		public const string MailEditfeed16x16 = "mail_editfeed_16x16";
		public const string ReportsEditpagehf16x16 = "reports_editpagehf_16x16";
		public const string TasksEdittask16x16 = "tasks_edittask_16x16";
		public const string ArrangeEditwrappoints16x16 = "arrange_editwrappoints_16x16";
		public const string MailEmailtemplate16x16 = "mail_emailtemplate_16x16";
		public const string PeopleEmployee16x16 = "people_employee_16x16";
		public const string ReportsEmptyparagraphseparator16x16 = "reports_emptyparagraphseparator_16x16";
		public const string ReportsEmptytablerowseparator16x16 = "reports_emptytablerowseparator_16x16";
		public const string SupportExample16x16 = "support_example_16x16";
		public const string ExportExport16x16 = "export_export_16x16";
		public const string ExportExportfile16x16 = "export_exportfile_16x16";
		public const string ExportExporttocsv16x16 = "export_exporttocsv_16x16";
		public const string ExportExporttodoc16x16 = "export_exporttodoc_16x16";
		public const string ExportExporttodocx16x16 = "export_exporttodocx_16x16";
		public const string ExportExporttoepub16x16 = "export_exporttoepub_16x16";
		public const string ExportExporttohtml16x16 = "export_exporttohtml_16x16";
		public const string ExportExporttoimg16x16 = "export_exporttoimg_16x16";
		public const string ExportExporttomht16x16 = "export_exporttomht_16x16";
		public const string ExportExporttoodt16x16 = "export_exporttoodt_16x16";
		public const string ExportExporttopdf16x16 = "export_exporttopdf_16x16";
		public const string ExportExporttortf16x16 = "export_exporttortf_16x16";
		public const string ExportExporttotxt16x16 = "export_exporttotxt_16x16";
		public const string ExportExporttoxls16x16 = "export_exporttoxls_16x16";
		public const string ExportExporttoxlsx16x16 = "export_exporttoxlsx_16x16";
		public const string ExportExporttoxml16x16 = "export_exporttoxml_16x16";
		public const string ExportExporttoxps16x16 = "export_exporttoxps_16x16";
		public const string SupportFeature16x16 = "support_feature_16x16";
		public const string MailFeeds16x16 = "mail_feeds_16x16";
		public const string FormatFillbackground16x16 = "format_fillbackground_16x16";
		public const string FilterFilter16x16 = "filter_filter_16x16";
		public const string FilterFilterbyargumentChart16x16 = "filter_filterbyargument_chart_16x16";
		public const string FilterFilterbyargumentPie16x16 = "filter_filterbyargument_pie_16x16";
		public const string FilterFilterbyseriesChart16x16 = "filter_filterbyseries_chart_16x16";
		public const string FilterFilterbyseriesPie16x16 = "filter_filterbyseries_pie_16x16";
		public const string FindFind16x16 = "find_find_16x16";
		public const string FindFindbyid16x16 = "find_findbyid_16x16";
		public const string FindFindcustomers16x16 = "find_findcustomers_16x16";
		public const string ArrowsFirst16x16 = "arrows_first_16x16";
		/// <summary>
		/// miscellaneous_folderpanel exists only in the two bare runs. It sorts between first and
		/// fontsize because fi &lt; fo and fol &lt; fon.
		/// </summary>
		public const string MiscellaneousFolderpanel16x16 = "miscellaneous_folderpanel_16x16";
		public const string FormatFontsize16x16 = "format_fontsize_16x16";
		public const string FormatFontsizedecrease16x16 = "format_fontsizedecrease_16x16";
		public const string FormatFontsizeincrease16x16 = "format_fontsizeincrease_16x16";
		public const string ProgrammingForcetesting16x16 = "programming_forcetesting_16x16";
		public const string NavigationForward16x16 = "navigation_forward_16x16";
		public const string ChartFullstackedarea16x16 = "chart_fullstackedarea_16x16";
		public const string ChartFullstackedbar16x16 = "chart_fullstackedbar_16x16";
		public const string ChartFullstackedline16x16 = "chart_fullstackedline_16x16";
		public const string ChartFullstackedsplinearea16x16 = "chart_fullstackedsplinearea_16x16";
		public const string GaugesGaugestylefullcircular16x16 = "gauges_gaugestylefullcircular_16x16";
		public const string GaugesGaugestylehalfcircular16x16 = "gauges_gaugestylehalfcircular_16x16";
		public const string GaugesGaugestyleleftquartercircular16x16 = "gauges_gaugestyleleftquartercircular_16x16";
		public const string GaugesGaugestylelinearhorizontal16x16 = "gauges_gaugestylelinearhorizontal_16x16";
		public const string GaugesGaugestylelinearvertical16x16 = "gauges_gaugestylelinearvertical_16x16";
		public const string GaugesGaugestylerightquartercircular16x16 = "gauges_gaugestylerightquartercircular_16x16";
		public const string GaugesGaugestylethreeforthcircular16x16 = "gauges_gaugestylethreeforthcircular_16x16";
		public const string GridGrid16x16 = "grid_grid_16x16";
		public const string ActionsGroup16x16 = "actions_group_16x16";
		public const string ReportsGroupfieldcollection16x16 = "reports_groupfieldcollection_16x16";
		public const string ReportsGroupfooter16x16 = "reports_groupfooter_16x16";
		public const string ReportsGroupheader16x16 = "reports_groupheader_16x16";
		public const string FormatHiddentext16x16 = "format_hiddentext_16x16";
		public const string ActionsHide16x16 = "actions_hide_16x16";
		public const string MiscellaneousHighlightactiveelements16x16 = "miscellaneous_highlightactiveelements_16x16";
		public const string FormatHighlightfield16x16 = "format_highlightfield_16x16";
		public const string ChartHighlowclose16x16 = "chart_highlowclose_16x16";
		public const string HistoryHistoryitem16x16 = "history_historyitem_16x16";
		public const string NavigationHome16x16 = "navigation_home_16x16";
		public const string ProgrammingIde16x16 = "programming_ide_16x16";
		public const string FilterIgnoremasterfilter16x16 = "filter_ignoremasterfilter_16x16";
		public const string ContentImage16x16 = "content_image_16x16";
		public const string ActionsImportimage16x16 = "actions_importimage_16x16";
		public const string FormatIndentdecrease16x16 = "format_indentdecrease_16x16";
		public const string FormatIndentincrease16x16 = "format_indentincrease_16x16";
		public const string SupportIndex16x16 = "support_index_16x16";
		public const string SupportInfo16x16 = "support_info_16x16";
		public const string ArrangeInfrontoftext16x16 = "arrange_infrontoftext_16x16";
		public const string ArrangeInlinewithtext16x16 = "arrange_inlinewithtext_16x16";
		public const string ActionsInsert16x16 = "actions_insert_16x16";
		public const string ReportsInsertfooter16x16 = "reports_insertfooter_16x16";
		public const string ReportsInsertheader16x16 = "reports_insertheader_16x16";
		public const string PagesInsertpagebreak16x16 = "pages_insertpagebreak_16x16";
		public const string FilterInsertrangefilter16x16 = "filter_insertrangefilter_16x16";
		public const string SupportIssue16x16 = "support_issue_16x16";
		public const string FormatItalic16x16 = "format_italic_16x16";
		public const string SupportKnowledgebasearticle16x16 = "support_knowledgebasearticle_16x16";
		public const string ChartKpi16x16 = "chart_kpi_16x16";
		public const string MiscellaneousLanguage16x16 = "miscellaneous_language_16x16";
		public const string ArrowsLast16x16 = "arrows_last_16x16";
		public const string ChartLine16x16 = "chart_line_16x16";
		public const string FormatListbullets16x16 = "format_listbullets_16x16";
		public const string FormatListmultilevel16x16 = "format_listmultilevel_16x16";
		public const string FormatListnumbers16x16 = "format_listnumbers_16x16";
		public const string ActionsLoadfrom16x16 = "actions_loadfrom_16x16";
		public const string SetupLoadpagesetup16x16 = "setup_loadpagesetup_16x16";
		public const string MailMail16x16 = "mail_mail_16x16";
		public const string FilterMasterfilter16x16 = "filter_masterfilter_16x16";
		public const string ActionsMerge16x16 = "actions_merge_16x16";
		public const string SchedulingMonthview16x16 = "scheduling_monthview_16x16";
		public const string ArrangeMorelayoutoptions16x16 = "arrange_morelayoutoptions_16x16";
		public const string ArrowsMovedown16x16 = "arrows_movedown_16x16";
		public const string ArrowsMoveup16x16 = "arrows_moveup_16x16";
		public const string PagesMultiplepages16x16 = "pages_multiplepages_16x16";
		public const string NavigationNavigationbar16x16 = "navigation_navigationbar_16x16";
		public const string ActionsNew16x16 = "actions_new_16x16";
		public const string MailNewcontact16x16 = "mail_newcontact_16x16";
		public const string MailNewfeed16x16 = "mail_newfeed_16x16";
		public const string MailNewmail16x16 = "mail_newmail_16x16";
		public const string TasksNewtask16x16 = "tasks_newtask_16x16";
		/// <summary>
		/// As in the 16x16office2013 run, navigation_next precedes arrows_next here.
		/// </summary>
		public const string NavigationNext16x16 = "navigation_next_16x16";
		public const string ArrowsNext16x16 = "arrows_next_16x16";
		public const string ReportsNone16x16 = "reports_none_16x16";
		public const string ContentNotes16x16 = "content_notes_16x16";
		public const string ActionsOpen16x16 = "actions_open_16x16";
		public const string ChartOpenhighlowclosecandlestick16x16 = "chart_openhighlowclosecandlestick_16x16";
		public const string ChartOpenhighlowclosestock16x16 = "chart_openhighlowclosestock_16x16";
		/// <summary>
		/// The bare 16x16 run keeps the operatingsyste stem, matching the 16x16office2013 run
		/// rather than the 32x32 runs.
		/// </summary>
		public const string ProgrammingOperatingsyste16x16 = "programming_operatingsyste_16x16";
		public const string SupportPackageproduct16x16 = "support_packageproduct_16x16";
		public const string PagesPagemargins16x16 = "pages_pagemargins_16x16";
		public const string PagesPageorientation16x16 = "pages_pageorientation_16x16";
		public const string SetupPagesetup16x16 = "setup_pagesetup_16x16";
		public const string MiscellaneousPalette16x16 = "miscellaneous_palette_16x16";
		public const string PagesPapersize16x16 = "pages_papersize_16x16";
		public const string ReportsParameters16x16 = "reports_parameters_16x16";
		public const string EditPaste16x16 = "edit_paste_16x16";
		public const string FormatPictureshapefillcolor16x16 = "format_pictureshapefillcolor_16x16";
		public const string FormatPictureshapeoutlinecolor16x16 = "format_pictureshapeoutlinecolor_16x16";
		public const string ChartPie16x16 = "chart_pie_16x16";
		public const string ChartPielabelsdatalabels16x16 = "chart_pielabelsdatalabels_16x16";
		public const string ChartPielabelstooltips16x16 = "chart_pielabelstooltips_16x16";
		public const string ChartPiestyledonut16x16 = "chart_piestyledonut_16x16";
		public const string ChartPiestylepie16x16 = "chart_piestylepie_16x16";
		public const string GridPivot16x16 = "grid_pivot_16x16";
		public const string ChartPoint16x16 = "chart_point_16x16";
		public const string ArrowsPrev16x16 = "arrows_prev_16x16";
		public const string PrintPreview16x16 = "print_preview_16x16";
		public const string ChartPreviewchart16x16 = "chart_previewchart_16x16";
		public const string NavigationPrevious16x16 = "navigation_previous_16x16";
		public const string PrintPrint16x16 = "print_print_16x16";
		public const string PrintPrintdialog16x16 = "print_printdialog_16x16";
		public const string PrintPrintviapdf16x16 = "print_printviapdf_16x16";
		public const string SupportProduct16x16 = "support_product_16x16";
		public const string ProgrammingProgramminglanguage16x16 = "programming_programminglanguage_16x16";
		public const string ProgrammingProject16x16 = "programming_project_16x16";
		public const string ProgrammingProjectdirectory16x16 = "programming_projectdirectory_16x16";
		public const string ProgrammingProjectfile16x16 = "programming_projectfile_16x16";
		public const string SetupProperties16x16 = "setup_properties_16x16";
		public const string PeoplePublicfix16x16 = "people_publicfix_16x16";
		public const string MiscellaneousPublish16x16 = "miscellaneous_publish_16x16";
		public const string SupportQuestion16x16 = "support_question_16x16";
		public const string ChartRangearea16x16 = "chart_rangearea_16x16";
		public const string ChartRangebar16x16 = "chart_rangebar_16x16";
		/// <summary>
		/// actions_reading occurs only in the two bare runs. It sorts before recurrence because rea
		/// &lt; rec.
		/// </summary>
		public const string ActionsReading16x16 = "actions_reading_16x16";
		public const string SchedulingRecurrence16x16 = "scheduling_recurrence_16x16";
		public const string HistoryRedo16x16 = "history_redo_16x16";
		public const string ActionsRefresh16x16 = "actions_refresh_16x16";
		public const string ActionsRefresh216x16 = "actions_refresh2_16x16";
		/// <summary>
		/// actions_remove is the bare-run name where the office2013 runs have edit_remove. Its
		/// neighbours refresh2 and removeitem keep the actions category in both.
		/// </summary>
		public const string ActionsRemove16x16 = "actions_remove_16x16";
		public const string ActionsRemoveitem16x16 = "actions_removeitem_16x16";
		public const string FormatReplace16x16 = "format_replace_16x16";
		public const string ReportsReport16x16 = "reports_report_16x16";
		public const string ActionsReset16x16 = "actions_reset_16x16";
		public const string PeopleRole16x16 = "people_role_16x16";
		public const string SaveSave16x16 = "save_save_16x16";
		public const string SaveSaveall16x16 = "save_saveall_16x16";
		public const string SaveSaveandclose16x16 = "save_saveandclose_16x16";
		public const string SaveSaveandnew16x16 = "save_saveandnew_16x16";
		public const string SaveSaveas16x16 = "save_saveas_16x16";
		public const string SaveSavedialog16x16 = "save_savedialog_16x16";
		public const string SetupSavepagesetup16x16 = "setup_savepagesetup_16x16";
		public const string SaveSaveto16x16 = "save_saveto_16x16";
		public const string ProgrammingScripts16x16 = "programming_scripts_16x16";
		/// <summary>
		/// Only actions_selectall is present here; actions_select, which precedes it in the
		/// office2013 runs, is absent from the bare runs.
		/// </summary>
		public const string ActionsSelectall16x16 = "actions_selectall_16x16";
		public const string MailSend16x16 = "mail_send_16x16";
		public const string ArrangeSendbackward16x16 = "arrange_sendbackward_16x16";
		public const string ArrangeSendbehindtext16x16 = "arrange_sendbehindtext_16x16";
		public const string MailSendcsv16x16 = "mail_sendcsv_16x16";
		public const string MailSendimg16x16 = "mail_sendimg_16x16";
		public const string MailSendmht16x16 = "mail_sendmht_16x16";
		public const string MailSendpdf16x16 = "mail_sendpdf_16x16";
		public const string MailSendrtf16x16 = "mail_sendrtf_16x16";
		public const string ArrangeSendtoback16x16 = "arrange_sendtoback_16x16";
		public const string MailSendtxt16x16 = "mail_sendtxt_16x16";
		public const string MailSendxls16x16 = "mail_sendxls_16x16";
		public const string MailSendxlsx16x16 = "mail_sendxlsx_16x16";
		public const string ReportsSeparator16x16 = "reports_separator_16x16";
		public const string ActionsShow16x16 = "actions_show_16x16";
		public const string FormatShowhidden16x16 = "format_showhidden_16x16";
		public const string ProgrammingShowtestreport16x16 = "programming_showtestreport_16x16";
		public const string SchedulingShowworktimeonly16x16 = "scheduling_showworktimeonly_16x16";
		public const string ChartSidebysiderangebar16x16 = "chart_sidebysiderangebar_16x16";
		public const string SchedulingSnaptocells16x16 = "scheduling_snaptocells_16x16";
		public const string ProgrammingSolution16x16 = "programming_solution_16x16";
		public const string DataSortasc16x16 = "data_sortasc_16x16";
		public const string DataSortdesc16x16 = "data_sortdesc_16x16";
		public const string FormatSpellcheckasyoutype16x16 = "format_spellcheckasyoutype_16x16";
		public const string ChartSpline16x16 = "chart_spline_16x16";
		public const string ChartSplinearea16x16 = "chart_splinearea_16x16";
		public const string SchedulingSplitappointment16x16 = "scheduling_splitappointment_16x16";
		public const string ArrangeSqare16x16 = "arrange_sqare_16x16";
		public const string ActionsSqueeze16x16 = "actions_squeeze_16x16";
		public const string ChartStackedarea16x16 = "chart_stackedarea_16x16";
		public const string ChartStackedbar16x16 = "chart_stackedbar_16x16";
		public const string ChartStackedline16x16 = "chart_stackedline_16x16";
		public const string ChartStackedsplinearea16x16 = "chart_stackedsplinearea_16x16";
		public const string TasksStatus16x16 = "tasks_status_16x16";
		public const string ChartSteparea16x16 = "chart_steparea_16x16";
		public const string ChartStepline16x16 = "chart_stepline_16x16";
		public const string ActionsStretch16x16 = "actions_stretch_16x16";
		public const string FormatStrikeout16x16 = "format_strikeout_16x16";
		public const string FormatStrikeoutdouble16x16 = "format_strikeoutdouble_16x16";
		public const string FormatSubscript16x16 = "format_subscript_16x16";
		public const string SupportSuggestion16x16 = "support_suggestion_16x16";
		public const string DataSummary16x16 = "data_summary_16x16";
		public const string FormatSuperscript16x16 = "format_superscript_16x16";
		public const string SchedulingSwitchtimescalesto16x16 = "scheduling_switchtimescalesto_16x16";
		public const string ProgrammingTag16x16 = "programming_tag_16x16";
		public const string TasksTask16x16 = "tasks_task_16x16";
		public const string PeopleTeam16x16 = "people_team_16x16";
		public const string ProgrammingTechnology16x16 = "programming_technology_16x16";
		public const string SupportTemplate16x16 = "support_template_16x16";
		public const string ContentTextbox16x16 = "content_textbox_16x16";
		public const string ArrangeThrough16x16 = "arrange_through_16x16";
		public const string ArrangeTight16x16 = "arrange_tight_16x16";
		public const string SchedulingTime16x16 = "scheduling_time_16x16";
		public const string SchedulingTimelineview16x16 = "scheduling_timelineview_16x16";
		public const string SchedulingToday16x16 = "scheduling_today_16x16";
		public const string ArrangeTopandbuttom16x16 = "arrange_topandbuttom_16x16";
		public const string FormatUnderline16x16 = "format_underline_16x16";
		public const string FormatUnderlinedouble16x16 = "format_underlinedouble_16x16";
		public const string FormatUnderlineword16x16 = "format_underlineword_16x16";
		public const string HistoryUndo16x16 = "history_undo_16x16";
		public const string NavigationUp16x16 = "navigation_up_16x16";
		public const string PeopleUsergroup16x16 = "people_usergroup_16x16";
		public const string ProgrammingVb16x16 = "programming_vb_16x16";
		public const string SupportVersion16x16 = "support_version_16x16";
		public const string MiscellaneousVideo16x16 = "miscellaneous_video_16x16";
		public const string MiscellaneousViewonweb16x16 = "miscellaneous_viewonweb_16x16";
		public const string ContentWatermark16x16 = "content_watermark_16x16";
		public const string SchedulingWeekend16x16 = "scheduling_weekend_16x16";
		public const string SchedulingWeekview16x16 = "scheduling_weekview_16x16";
		public const string MiscellaneousWindows16x16 = "miscellaneous_windows_16x16";
		public const string ArrangeWithtextwrappingBottomcenter16x16 = "arrange_withtextwrapping_bottomcenter_16x16";
		public const string ArrangeWithtextwrappingBottomleft16x16 = "arrange_withtextwrapping_bottomleft_16x16";
		public const string ArrangeWithtextwrappingBottomright16x16 = "arrange_withtextwrapping_bottomright_16x16";
		public const string ArrangeWithtextwrappingCentercenter16x16 = "arrange_withtextwrapping_centercenter_16x16";
		public const string ArrangeWithtextwrappingCenterleft16x16 = "arrange_withtextwrapping_centerleft_16x16";
		public const string ArrangeWithtextwrappingCenterright16x16 = "arrange_withtextwrapping_centerright_16x16";
		public const string ArrangeWithtextwrappingTopcenter16x16 = "arrange_withtextwrapping_topcenter_16x16";
		public const string ArrangeWithtextwrappingTopleft16x16 = "arrange_withtextwrapping_topleft_16x16";
		public const string ArrangeWithtextwrappingTopright16x16 = "arrange_withtextwrapping_topright_16x16";
		public const string MiscellaneousWizard16x16 = "miscellaneous_wizard_16x16";
		public const string SchedulingWorkweekview16x16 = "scheduling_workweekview_16x16";
		public const string ArrangeWraptext16x16 = "arrange_wraptext_16x16";
		public const string ZoomZoom16x16 = "zoom_zoom_16x16";
		public const string ZoomZoom10016x16 = "zoom_zoom100_16x16";
		public const string ZoomZoom216x16 = "zoom_zoom2_16x16";
		public const string ZoomZoomin16x16 = "zoom_zoomin_16x16";
		/// <summary>
		/// Last entry of the bare 16x16 run; the 16x16gray run starts next.
		/// </summary>
		public const string ZoomZoomout16x16 = "zoom_zoomout_16x16";
		/// <summary>
		/// Start of the 16x16gray run, whose values end in _16x16gray. Traced:
		/// actions_add_16x16gray gives ActionsAdd16x16gray. It covers a different vocabulary from
		/// the colored runs. It adds other, help and page categories and lacks the people,
		/// programming, tasks, support, reports, content, gauges and setup categories. Many shared
		/// icons change category here, so a colored name cannot be assumed to have a gray twin.
		/// </summary>
		public const string ActionsAdd16x16gray = "actions_add_16x16gray";
		public const string ActionsAdditem16x16gray = "actions_additem_16x16gray";
		public const string DataAddnewdatasource16x16gray = "data_addnewdatasource_16x16gray";
		/// <summary>
		/// The other category is exclusive to the gray runs and holds most of their extra names,
		/// including alignment positions, borders, breaks, columns, margins, table and selection
		/// names. other_addtext sorts after actions_additem because addi &lt; addt.
		/// </summary>
		public const string OtherAddtext16x16gray = "other_addtext_16x16gray";
		public const string FormatAligncenter16x16gray = "format_aligncenter_16x16gray";
		public const string AlignmentAlignhorizontalbottom16x16gray = "alignment_alignhorizontalbottom_16x16gray";
		public const string AlignmentAlignhorizontalcenter16x16gray = "alignment_alignhorizontalcenter_16x16gray";
		public const string AlignmentAlignhorizontaltop16x16gray = "alignment_alignhorizontaltop_16x16gray";
		public const string FormatAlignjustify16x16gray = "format_alignjustify_16x16gray";
		public const string FormatAlignleft16x16gray = "format_alignleft_16x16gray";
		/// <summary>
		/// The nine other_alignment names put the horizontal word first, centerbottom through
		/// righttop, the reverse of the withtextwrapping names. The value has three segments, so
		/// other_alignment_leftbuttom_16x16gray gives OtherAlignmentLeftbuttom16x16gray. They sort
		/// after format_alignleft because alignl &lt; alignm, and before format_alignright.
		/// </summary>
		public const string OtherAlignmentCenterbottom16x16gray = "other_alignment_centerbottom_16x16gray";
		public const string OtherAlignmentCentercenter16x16gray = "other_alignment_centercenter_16x16gray";
		public const string OtherAlignmentCentertop16x16gray = "other_alignment_centertop_16x16gray";
		public const string OtherAlignmentLeftbuttom16x16gray = "other_alignment_leftbuttom_16x16gray";
		public const string OtherAlignmentLeftcenter16x16gray = "other_alignment_leftcenter_16x16gray";
		public const string OtherAlignmentLefttop16x16gray = "other_alignment_lefttop_16x16gray";
		public const string OtherAlignmentRightbottom16x16gray = "other_alignment_rightbottom_16x16gray";
		public const string OtherAlignmentRightcenter16x16gray = "other_alignment_rightcenter_16x16gray";
		public const string OtherAlignmentRighttop16x16gray = "other_alignment_righttop_16x16gray";
		public const string FormatAlignright16x16gray = "format_alignright_16x16gray";
		public const string AlignmentAlignverticalcenter16x16gray = "alignment_alignverticalcenter_16x16gray";
		public const string AlignmentAlignverticalleft16x16gray = "alignment_alignverticalleft_16x16gray";
		public const string AlignmentAlignverticalright16x16gray = "alignment_alignverticalright_16x16gray";
		/// <summary>
		/// The border names use underscores inside the icon name, each raised in the constant:
		/// other_inside_horizontal_border_16x16gray gives OtherInsideHorizontalBorder16x16gray. The
		/// set covers all, bottom, diagonal down and up, inside, inside horizontal and vertical,
		/// left, no, outside, right and top.
		/// </summary>
		public const string OtherAllBorders16x16gray = "other_all_borders_16x16gray";
		public const string ActionsApply16x16gray = "actions_apply_16x16gray";
		/// <summary>
		/// mail_attach here and mail_attachmentobject just after are the gray attachment names;
		/// this run has no plain mail_attachment.
		/// </summary>
		public const string MailAttach16x16gray = "mail_attach_16x16gray";
		public const string MailAttachmentobject16x16gray = "mail_attachmentobject_16x16gray";
		/// <summary>
		/// other_autofit and other_autofit_window sort adjacent because autofit is a prefix, so the
		/// underscore form follows. other_fixed_column_width is a related three-word name filed
		/// under f.
		/// </summary>
		public const string OtherAutofit16x16gray = "other_autofit_16x16gray";
		public const string OtherAutofitWindow16x16gray = "other_autofit_window_16x16gray";
		public const string NavigationBackward16x16gray = "navigation_backward_16x16gray";
		public const string ArrangeBehindtext16x16gray = "arrange_behindtext_16x16gray";
		public const string FormatBold16x16gray = "format_bold_16x16gray";
		/// <summary>
		/// other_bookmark sits with the b names. It and the hyperlink names have no colored
		/// counterpart.
		/// </summary>
		public const string OtherBookmark16x16gray = "other_bookmark_16x16gray";
		public const string OtherBottomBorder16x16gray = "other_bottom_border_16x16gray";
		/// <summary>
		/// The five other_breaks names are column, continuous, evenpage, nextpage and oddpage, with
		/// values such as other_breaks_evenpage_16x16gray. They sort by the second segment: col
		/// &lt; con &lt; e &lt; n &lt; o.
		/// </summary>
		public const string OtherBreaksColumn16x16gray = "other_breaks_column_16x16gray";
		public const string OtherBreaksContinuous16x16gray = "other_breaks_continuous_16x16gray";
		public const string OtherBreaksEvenpage16x16gray = "other_breaks_evenpage_16x16gray";
		public const string OtherBreaksNextpage16x16gray = "other_breaks_nextpage_16x16gray";
		public const string OtherBreaksOddpage16x16gray = "other_breaks_oddpage_16x16gray";
		public const string ArrangeBringforward16x16gray = "arrange_bringforward_16x16gray";
		public const string ArrangeBringtofront16x16gray = "arrange_bringtofront_16x16gray";
		public const string ArrangeBringtofrontoftext16x16gray = "arrange_bringtofrontoftext_16x16gray";
		public const string ActionsCancel16x16gray = "actions_cancel_16x16gray";
		public const string SchedulingCellsautoheight16x16gray = "scheduling_cellsautoheight_16x16gray";
		/// <summary>
		/// format_changetextcase is the only change name in this run; format_changefontstyle, which
		/// 32x32gray has, is absent here.
		/// </summary>
		public const string FormatChangetextcase16x16gray = "format_changetextcase_16x16gray";
		public const string ChartChart16x16gray = "chart_chart_16x16gray";
		public const string ActionsClear16x16gray = "actions_clear_16x16gray";
		public const string ActionsClearformatting16x16gray = "actions_clearformatting_16x16gray";
		public const string ActionsClose16x16gray = "actions_close_16x16gray";
		public const string FormatColumns16x16gray = "format_columns_16x16gray";
		/// <summary>
		/// The column layout names sort alphabetically, not numerically: columnsleft, columnsone,
		/// columnsright, columnsthree, columnstwo. three precedes two because h &lt; w. They follow
		/// format_columns by the prefix rule.
		/// </summary>
		public const string OtherColumnsleft16x16gray = "other_columnsleft_16x16gray";
		public const string OtherColumnsone16x16gray = "other_columnsone_16x16gray";
		public const string OtherColumnsright16x16gray = "other_columnsright_16x16gray";
		public const string OtherColumnsthree16x16gray = "other_columnsthree_16x16gray";
		public const string OtherColumnstwo16x16gray = "other_columnstwo_16x16gray";
		/// <summary>
		/// scheduling_compressweekend is a gray-only scheduling name; it sorts after columnstwo
		/// because co + l &lt; co + m.
		/// </summary>
		public const string SchedulingCompressweekend16x16gray = "scheduling_compressweekend_16x16gray";
		/// <summary>
		/// help_content is the gray counterpart by name of miscellaneous_content; help_index and
		/// help_info complete the help category.
		/// </summary>
		public const string HelpContent16x16gray = "help_content_16x16gray";
		public const string EditCopy16x16gray = "edit_copy_16x16gray";
		/// <summary>
		/// miscellaneous_cube and miscellaneous_currency are the two miscellaneous names shared by
		/// both gray runs; cub &lt; cur sets their order.
		/// </summary>
		public const string MiscellaneousCube16x16gray = "miscellaneous_cube_16x16gray";
		public const string MiscellaneousCurrency16x16gray = "miscellaneous_currency_16x16gray";
		public const string EditCustomization16x16gray = "edit_customization_16x16gray";
		public const string GridCustomizegrid16x16gray = "grid_customizegrid_16x16gray";
		/// <summary>
		/// other_customizemergefield sorts after grid_customizegrid because customizeg &lt;
		/// customizem, and before edit_cut since customize is longer than cut and i &gt; t is not
		/// reached: cus &lt; cut.
		/// </summary>
		public const string OtherCustomizemergefield16x16gray = "other_customizemergefield_16x16gray";
		public const string EditCut16x16gray = "edit_cut_16x16gray";
		public const string SchedulingDayview16x16gray = "scheduling_dayview_16x16gray";
		/// <summary>
		/// Both actions_delete and edit_delete are present here, as in the office2013 runs.
		/// </summary>
		public const string ActionsDelete16x16gray = "actions_delete_16x16gray";
		public const string EditDelete16x16gray = "edit_delete_16x16gray";
		/// <summary>
		/// other_delete_hyperlink precedes deletecells because the underscore (character code 95)
		/// ranks below lowercase letters (97 and up) in this ordering. The delete names then run
		/// deletecells, deletecolumn, deletedatasource, deleteitem, deleterows, deletetable.
		/// </summary>
		public const string OtherDeleteHyperlink16x16gray = "other_delete_hyperlink_16x16gray";
		public const string OtherDeletecells16x16gray = "other_deletecells_16x16gray";
		public const string OtherDeletecolumn16x16gray = "other_deletecolumn_16x16gray";
		public const string DataDeletedatasource16x16gray = "data_deletedatasource_16x16gray";
		/// <summary>
		/// actions_deleteitem takes the place that actions_removeitem has in the colored runs; no
		/// gray run has removeitem.
		/// </summary>
		public const string ActionsDeleteitem16x16gray = "actions_deleteitem_16x16gray";
		public const string OtherDeleterows16x16gray = "other_deleterows_16x16gray";
		public const string OtherDeletetable16x16gray = "other_deletetable_16x16gray";
		public const string OtherDiagonalDownBorder16x16gray = "other_diagonal_down_border_16x16gray";
		public const string OtherDiagonalUpBorder16x16gray = "other_diagonal_up_border_16x16gray";
		/// <summary>
		/// other_differentfirstpage follows the diagonal border names because di + a &lt; di + f.
		/// </summary>
		public const string OtherDifferentfirstpage16x16gray = "other_differentfirstpage_16x16gray";
		/// <summary>
		/// page_documentmap is the gray form of navigation_documentmap and begins the singular page
		/// category's entries in this run.
		/// </summary>
		public const string PageDocumentmap16x16gray = "page_documentmap_16x16gray";
		public const string ArrowsDoublefirst16x16gray = "arrows_doublefirst_16x16gray";
		public const string ArrowsDoublelast16x16gray = "arrows_doublelast_16x16gray";
		public const string ArrowsDoublenext16x16gray = "arrows_doublenext_16x16gray";
		public const string ArrowsDoubleprev16x16gray = "arrows_doubleprev_16x16gray";
		public const string EditEdit16x16gray = "edit_edit_16x16gray";
		public const string DataEditdatasource16x16gray = "data_editdatasource_16x16gray";
		/// <summary>
		/// page_editpagehf is the gray form of reports_editpagehf.
		/// </summary>
		public const string PageEditpagehf16x16gray = "page_editpagehf_16x16gray";
		public const string ArrangeEditwrappoints16x16gray = "arrange_editwrappoints_16x16gray";
		/// <summary>
		/// The export category here starts at exportfile; there is no export_export entry before
		/// it, unlike the colored runs.
		/// </summary>
		public const string ExportExportfile16x16gray = "export_exportfile_16x16gray";
		public const string ExportExporttocsv16x16gray = "export_exporttocsv_16x16gray";
		public const string ExportExporttodoc16x16gray = "export_exporttodoc_16x16gray";
		public const string ExportExporttodocx16x16gray = "export_exporttodocx_16x16gray";
		public const string ExportExporttoepub16x16gray = "export_exporttoepub_16x16gray";
		public const string ExportExporttohtml16x16gray = "export_exporttohtml_16x16gray";
		public const string ExportExporttoimg16x16gray = "export_exporttoimg_16x16gray";
		public const string ExportExporttomht16x16gray = "export_exporttomht_16x16gray";
		public const string ExportExporttoodt16x16gray = "export_exporttoodt_16x16gray";
		public const string ExportExporttopdf16x16gray = "export_exporttopdf_16x16gray";
		public const string ExportExporttortf16x16gray = "export_exporttortf_16x16gray";
		public const string ExportExporttotxt16x16gray = "export_exporttotxt_16x16gray";
		public const string ExportExporttoxls16x16gray = "export_exporttoxls_16x16gray";
		public const string ExportExporttoxlsx16x16gray = "export_exporttoxlsx_16x16gray";
		public const string ExportExporttoxml16x16gray = "export_exporttoxml_16x16gray";
		public const string ExportExporttoxps16x16gray = "export_exporttoxps_16x16gray";
		/// <summary>
		/// edit_fillbackground is the gray form of format_fillbackground.
		/// </summary>
		public const string EditFillbackground16x16gray = "edit_fillbackground_16x16gray";
		public const string FilterFilter16x16gray = "filter_filter_16x16gray";
		public const string FindFind16x16gray = "find_find_16x16gray";
		public const string ArrowsFirst16x16gray = "arrows_first_16x16gray";
		/// <summary>
		/// other_fixed_column_width keeps three underscore segments in its icon name, becoming
		/// OtherFixedColumnWidth16x16gray.
		/// </summary>
		public const string OtherFixedColumnWidth16x16gray = "other_fixed_column_width_16x16gray";
		/// <summary>
		/// format_font and format_fontcolor are gray-only additions; both precede format_fontsize
		/// by the prefix rule and c &lt; s.
		/// </summary>
		public const string FormatFont16x16gray = "format_font_16x16gray";
		public const string FormatFontcolor16x16gray = "format_fontcolor_16x16gray";
		public const string FormatFontsize16x16gray = "format_fontsize_16x16gray";
		public const string FormatFontsizedecrease16x16gray = "format_fontsizedecrease_16x16gray";
		public const string FormatFontsizeincrease16x16gray = "format_fontsizeincrease_16x16gray";
		public const string NavigationForward16x16gray = "navigation_forward_16x16gray";
		/// <summary>
		/// format_highlight is the only highlight name here; the colored runs have
		/// format_highlightfield instead.
		/// </summary>
		public const string FormatHighlight16x16gray = "format_highlight_16x16gray";
		public const string NavigationHome16x16gray = "navigation_home_16x16gray";
		/// <summary>
		/// other_hyperlink pairs by name with other_delete_hyperlink above; both are gray-only.
		/// </summary>
		public const string OtherHyperlink16x16gray = "other_hyperlink_16x16gray";
		public const string FormatIndentdecrease16x16gray = "format_indentdecrease_16x16gray";
		public const string FormatIndentincrease16x16gray = "format_indentincrease_16x16gray";
		/// <summary>
		/// help_index and help_info correspond to support_index and support_info in the colored
		/// runs.
		/// </summary>
		public const string HelpIndex16x16gray = "help_index_16x16gray";
		public const string HelpInfo16x16gray = "help_info_16x16gray";
		public const string ArrangeInfrontoftext16x16gray = "arrange_infrontoftext_16x16gray";
		public const string ArrangeInlinewithtext16x16gray = "arrange_inlinewithtext_16x16gray";
		/// <summary>
		/// edit_insertimage is gray-only and is filed under insert, well away from the colored
		/// content_image and actions_importimage.
		/// </summary>
		public const string EditInsertimage16x16gray = "edit_insertimage_16x16gray";
		/// <summary>
		/// page_insertpagebreaks differs from the colored pages_insertpagebreak in both category
		/// (page versus pages) and name (plural break), so neither part can be copied across.
		/// </summary>
		public const string PageInsertpagebreaks16x16gray = "page_insertpagebreaks_16x16gray";
		public const string OtherInsideBorders16x16gray = "other_inside_borders_16x16gray";
		public const string OtherInsideHorizontalBorder16x16gray = "other_inside_horizontal_border_16x16gray";
		public const string OtherInsideVerticalBorder16x16gray = "other_inside_vertical_border_16x16gray";
		public const string FormatItalic16x16gray = "format_italic_16x16gray";
		/// <summary>
		/// scheduling_label is a gray-only scheduling name.
		/// </summary>
		public const string SchedulingLabel16x16gray = "scheduling_label_16x16gray";
		public const string ArrowsLast16x16gray = "arrows_last_16x16gray";
		public const string OtherLeftBorder16x16gray = "other_left_border_16x16gray";
		/// <summary>
		/// other_linespacing2 yields OtherLinespacing216x16gray, with the 2 fused to the suffix; it
		/// follows linespacing by the prefix rule.
		/// </summary>
		public const string OtherLinespacing16x16gray = "other_linespacing_16x16gray";
		public const string OtherLinespacing216x16gray = "other_linespacing2_16x16gray";
		public const string FormatListbullets16x16gray = "format_listbullets_16x16gray";
		public const string FormatListmultilevel16x16gray = "format_listmultilevel_16x16gray";
		public const string FormatListnumbers16x16gray = "format_listnumbers_16x16gray";
		/// <summary>
		/// The four other_margins presets sort moderate, narrow, normal, wide: na &lt; no puts
		/// narrow before normal.
		/// </summary>
		public const string OtherMarginsmoderate16x16gray = "other_marginsmoderate_16x16gray";
		public const string OtherMarginsnarrow16x16gray = "other_marginsnarrow_16x16gray";
		public const string OtherMarginsnormal16x16gray = "other_marginsnormal_16x16gray";
		public const string OtherMarginswide16x16gray = "other_marginswide_16x16gray";
		public const string SchedulingMonthview16x16gray = "scheduling_monthview_16x16gray";
		public const string ArrangeMorelayoutoptions16x16gray = "arrange_morelayoutoptions_16x16gray";
		/// <summary>
		/// page_multiplepages is the gray form of pages_multiplepages.
		/// </summary>
		public const string PageMultiplepages16x16gray = "page_multiplepages_16x16gray";
		public const string NavigationNavigationbar16x16gray = "navigation_navigationbar_16x16gray";
		public const string ActionsNew16x16gray = "actions_new_16x16gray";
		/// <summary>
		/// edit_new and miscellaneous_newwizard sit after actions_new by category-free ordering:
		/// new is a prefix of newwizard. newwizard appears only in this 16x16gray run.
		/// </summary>
		public const string EditNew16x16gray = "edit_new_16x16gray";
		public const string MiscellaneousNewwizard16x16gray = "miscellaneous_newwizard_16x16gray";
		public const string ArrowsNext16x16gray = "arrows_next_16x16gray";
		public const string NavigationNext16x16gray = "navigation_next_16x16gray";
		/// <summary>
		/// other_no_border is the border name with no lines; it sorts after next because ne &lt;
		/// no.
		/// </summary>
		public const string OtherNoBorder16x16gray = "other_no_border_16x16gray";
		public const string ActionsOpen16x16gray = "actions_open_16x16gray";
		/// <summary>
		/// actions_openfile is gray-only and follows actions_open by the prefix rule.
		/// </summary>
		public const string ActionsOpenfile16x16gray = "actions_openfile_16x16gray";
		public const string OtherOutsideBorders16x16gray = "other_outside_borders_16x16gray";
		/// <summary>
		/// page_pagemargins, page_pageorientation and page_papersize use the singular page category
		/// here, against pages in the colored runs.
		/// </summary>
		public const string PagePagemargins16x16gray = "page_pagemargins_16x16gray";
		public const string PagePageorientation16x16gray = "page_pageorientation_16x16gray";
		public const string PagePapersize16x16gray = "page_papersize_16x16gray";
		public const string PageParameters16x16gray = "page_parameters_16x16gray";
		public const string EditPaste16x16gray = "edit_paste_16x16gray";
		public const string ChartPie16x16gray = "chart_pie_16x16gray";
		public const string ArrowsPrev16x16gray = "arrows_prev_16x16gray";
		public const string PrintPreview16x16gray = "print_preview_16x16gray";
		/// <summary>
		/// print_previewchart is the gray filing of the name that the colored runs place under
		/// chart.
		/// </summary>
		public const string PrintPreviewchart16x16gray = "print_previewchart_16x16gray";
		public const string NavigationPrevious16x16gray = "navigation_previous_16x16gray";
		public const string PrintPrint16x16gray = "print_print_16x16gray";
		public const string PrintPrintdialog16x16gray = "print_printdialog_16x16gray";
		/// <summary>
		/// other_protectdocument is paired by name with other_unprotectdocument further down; both
		/// are gray-only.
		/// </summary>
		public const string OtherProtectdocument16x16gray = "other_protectdocument_16x16gray";
		public const string SchedulingRecurrence16x16gray = "scheduling_recurrence_16x16gray";
		public const string HistoryRedo16x16gray = "history_redo_16x16gray";
		public const string ActionsRefresh16x16gray = "actions_refresh_16x16gray";
		/// <summary>
		/// edit_remove appears here as in the office2013 runs; the bare runs use actions_remove
		/// instead.
		/// </summary>
		public const string EditRemove16x16gray = "edit_remove_16x16gray";
		public const string FormatReplace16x16gray = "format_replace_16x16gray";
		public const string ActionsReset16x16gray = "actions_reset_16x16gray";
		public const string OtherRightBorder16x16gray = "other_right_border_16x16gray";
		/// <summary>
		/// other_rulerhorizontal precedes other_rulervertical because h &lt; v; both are gray-only.
		/// </summary>
		public const string OtherRulerhorizontal16x16gray = "other_rulerhorizontal_16x16gray";
		public const string OtherRulervertical16x16gray = "other_rulervertical_16x16gray";
		public const string SaveSave16x16gray = "save_save_16x16gray";
		public const string SaveSaveall16x16gray = "save_saveall_16x16gray";
		public const string SaveSaveandclose16x16gray = "save_saveandclose_16x16gray";
		public const string SaveSaveandnew16x16gray = "save_saveandnew_16x16gray";
		public const string SaveSaveas16x16gray = "save_saveas_16x16gray";
		public const string SaveSavedialog16x16gray = "save_savedialog_16x16gray";
		/// <summary>
		/// other_select and the four other_selecttable names (selecttable, selecttablecell,
		/// selecttablecolumn, selecttablerow) replace actions_select and actions_selectall in the
		/// gray runs.
		/// </summary>
		public const string OtherSelect16x16gray = "other_select_16x16gray";
		public const string OtherSelecttable16x16gray = "other_selecttable_16x16gray";
		public const string OtherSelecttablecell16x16gray = "other_selecttablecell_16x16gray";
		public const string OtherSelecttablecolumn16x16gray = "other_selecttablecolumn_16x16gray";
		public const string OtherSelecttablerow16x16gray = "other_selecttablerow_16x16gray";
		public const string ArrangeSendbackward16x16gray = "arrange_sendbackward_16x16gray";
		public const string ArrangeSendbehindtext16x16gray = "arrange_sendbehindtext_16x16gray";
		public const string MailSendcsv16x16gray = "mail_sendcsv_16x16gray";
		/// <summary>
		/// mail_sendfile is a gray-only send name, sorting between sendcsv and sendimg because c
		/// &lt; f &lt; i.
		/// </summary>
		public const string MailSendfile16x16gray = "mail_sendfile_16x16gray";
		public const string MailSendimg16x16gray = "mail_sendimg_16x16gray";
		public const string MailSendmht16x16gray = "mail_sendmht_16x16gray";
		public const string MailSendpdf16x16gray = "mail_sendpdf_16x16gray";
		public const string MailSendrtf16x16gray = "mail_sendrtf_16x16gray";
		public const string ArrangeSendtoback16x16gray = "arrange_sendtoback_16x16gray";
		public const string MailSendtxt16x16gray = "mail_sendtxt_16x16gray";
		public const string MailSendxls16x16gray = "mail_sendxls_16x16gray";
		public const string MailSendxlsx16x16gray = "mail_sendxlsx_16x16gray";
		public const string ActionsShow16x16gray = "actions_show_16x16gray";
		public const string FormatShowhidden16x16gray = "format_showhidden_16x16gray";
		public const string SchedulingShowworktimeonly16x16gray = "scheduling_showworktimeonly_16x16gray";
		public const string SchedulingSnaptocells16x16gray = "scheduling_snaptocells_16x16gray";
		public const string DataSortasc16x16gray = "data_sortasc_16x16gray";
		public const string DataSortdesc16x16gray = "data_sortdesc_16x16gray";
		/// <summary>
		/// format_spellcheck is gray-only and precedes spellcheckasyoutype by the prefix rule.
		/// </summary>
		public const string FormatSpellcheck16x16gray = "format_spellcheck_16x16gray";
		public const string FormatSpellcheckasyoutype16x16gray = "format_spellcheckasyoutype_16x16gray";
		public const string SchedulingSplitappointment16x16gray = "scheduling_splitappointment_16x16gray";
		public const string ArrangeSqare16x16gray = "arrange_sqare_16x16gray";
		public const string ActionsSqueeze16x16gray = "actions_squeeze_16x16gray";
		/// <summary>
		/// scheduling_status is the gray form of tasks_status.
		/// </summary>
		public const string SchedulingStatus16x16gray = "scheduling_status_16x16gray";
		public const string ActionsStretch16x16gray = "actions_stretch_16x16gray";
		public const string FormatStrikeout16x16gray = "format_strikeout_16x16gray";
		public const string FormatStrikeoutdouble16x16gray = "format_strikeoutdouble_16x16gray";
		public const string FormatSubscript16x16gray = "format_subscript_16x16gray";
		public const string DataSummary16x16gray = "data_summary_16x16gray";
		public const string FormatSuperscript16x16gray = "format_superscript_16x16gray";
		public const string SchedulingSwitchtimescalesto16x16gray = "scheduling_switchtimescalesto_16x16gray";
		/// <summary>
		/// format_symbol is a gray-only format name.
		/// </summary>
		public const string FormatSymbol16x16gray = "format_symbol_16x16gray";
		/// <summary>
		/// The table names here are other_table, other_tablecellmargins and other_tableofcontents,
		/// together with deletetable, selecttable and updatetable elsewhere in the run; all are
		/// gray-only.
		/// </summary>
		public const string OtherTable16x16gray = "other_table_16x16gray";
		public const string OtherTablecellmargins16x16gray = "other_tablecellmargins_16x16gray";
		public const string OtherTableofcontents16x16gray = "other_tableofcontents_16x16gray";
		public const string ArrangeThrough16x16gray = "arrange_through_16x16gray";
		public const string ArrangeTight16x16gray = "arrange_tight_16x16gray";
		public const string SchedulingTimelineview16x16gray = "scheduling_timelineview_16x16gray";
		public const string SchedulingToday16x16gray = "scheduling_today_16x16gray";
		public const string OtherTopBorder16x16gray = "other_top_border_16x16gray";
		public const string ArrangeTopandbuttom16x16gray = "arrange_topandbuttom_16x16gray";
		public const string FormatUnderline16x16gray = "format_underline_16x16gray";
		public const string FormatUnderlinedouble16x16gray = "format_underlinedouble_16x16gray";
		public const string FormatUnderlineword16x16gray = "format_underlineword_16x16gray";
		public const string HistoryUndo16x16gray = "history_undo_16x16gray";
		public const string OtherUnprotectdocument16x16gray = "other_unprotectdocument_16x16gray";
		public const string NavigationUp16x16gray = "navigation_up_16x16gray";
		public const string OtherUpdatetable16x16gray = "other_updatetable_16x16gray";
		public const string OtherViewgridlines16x16gray = "other_viewgridlines_16x16gray";
		public const string SchedulingWeekview16x16gray = "scheduling_weekview_16x16gray";
		/// <summary>
		/// This run has eight withtextwrapping entries; centercenter, present in every other run,
		/// is absent between bottomright and centerleft.
		/// </summary>
		public const string ArrangeWithtextwrappingBottomcenter16x16gray = "arrange_withtextwrapping_bottomcenter_16x16gray";
		public const string ArrangeWithtextwrappingBottomleft16x16gray = "arrange_withtextwrapping_bottomleft_16x16gray";
		public const string ArrangeWithtextwrappingBottomright16x16gray = "arrange_withtextwrapping_bottomright_16x16gray";
		public const string ArrangeWithtextwrappingCenterleft16x16gray = "arrange_withtextwrapping_centerleft_16x16gray";
		public const string ArrangeWithtextwrappingCenterright16x16gray = "arrange_withtextwrapping_centerright_16x16gray";
		public const string ArrangeWithtextwrappingTopcenter16x16gray = "arrange_withtextwrapping_topcenter_16x16gray";
		public const string ArrangeWithtextwrappingTopleft16x16gray = "arrange_withtextwrapping_topleft_16x16gray";
		public const string ArrangeWithtextwrappingTopright16x16gray = "arrange_withtextwrapping_topright_16x16gray";
		public const string SchedulingWorkweekview16x16gray = "scheduling_workweekview_16x16gray";
		public const string ArrangeWraptext16x16gray = "arrange_wraptext_16x16gray";
		public const string ZoomZoom16x16gray = "zoom_zoom_16x16gray";
		public const string ZoomZoom10016x16gray = "zoom_zoom100_16x16gray";
		public const string ZoomZoom216x16gray = "zoom_zoom2_16x16gray";
		public const string ZoomZoomin16x16gray = "zoom_zoomin_16x16gray";
		/// <summary>
		/// Last entry of the 16x16gray run; the bare 32x32 run follows.
		/// </summary>
		public const string ZoomZoomout16x16gray = "zoom_zoomout_16x16gray";
		/// <summary>
		/// Start of the bare 32x32 run, ending at ZoomZoomout32x32. It applies the bare-run
		/// differences to the 32x32 names: it adds mail_attach, folderpanel, reading and
		/// actions_remove and drops actions_delete, edit_remove and actions_select. Traced:
		/// ActionsAdd16x16 becomes ActionsAdd32x32 by the size part alone.
		/// </summary>
		public const string ActionsAdd32x32 = "actions_add_32x32";
		public const string ActionsAddfile32x32 = "actions_addfile_32x32";
		public const string ReportsAddfooter32x32 = "reports_addfooter_32x32";
		public const string ReportsAddgroupfooter32x32 = "reports_addgroupfooter_32x32";
		public const string ReportsAddgroupheader32x32 = "reports_addgroupheader_32x32";
		public const string ReportsAddheader32x32 = "reports_addheader_32x32";
		public const string ActionsAdditem32x32 = "actions_additem_32x32";
		public const string DataAddnewdatasource32x32 = "data_addnewdatasource_32x32";
		public const string FormatAligncenter32x32 = "format_aligncenter_32x32";
		public const string AlignmentAlignhorizontalbottom32x32 = "alignment_alignhorizontalbottom_32x32";
		public const string AlignmentAlignhorizontalbottom232x32 = "alignment_alignhorizontalbottom2_32x32";
		public const string AlignmentAlignhorizontalcenter32x32 = "alignment_alignhorizontalcenter_32x32";
		public const string AlignmentAlignhorizontalcenter232x32 = "alignment_alignhorizontalcenter2_32x32";
		public const string AlignmentAlignhorizontaltop32x32 = "alignment_alignhorizontaltop_32x32";
		public const string AlignmentAlignhorizontaltop232x32 = "alignment_alignhorizontaltop2_32x32";
		public const string FormatAlignjustify32x32 = "format_alignjustify_32x32";
		public const string FormatAlignleft32x32 = "format_alignleft_32x32";
		public const string FormatAlignright32x32 = "format_alignright_32x32";
		public const string AlignmentAlignverticalcenter32x32 = "alignment_alignverticalcenter_32x32";
		public const string AlignmentAlignverticalcenter232x32 = "alignment_alignverticalcenter2_32x32";
		public const string AlignmentAlignverticalleft32x32 = "alignment_alignverticalleft_32x32";
		public const string AlignmentAlignverticalleft232x32 = "alignment_alignverticalleft2_32x32";
		public const string AlignmentAlignverticalright32x32 = "alignment_alignverticalright_32x32";
		public const string AlignmentAlignverticalright232x32 = "alignment_alignverticalright2_32x32";
		public const string MailAnnouncement32x32 = "mail_announcement_32x32";
		public const string ActionsApply32x32 = "actions_apply_32x32";
		public const string ChartArea32x32 = "chart_area_32x32";
		public const string SupportArticle32x32 = "support_article_32x32";
		public const string PeopleAssignto32x32 = "people_assignto_32x32";
		public const string PeopleAssigntome32x32 = "people_assigntome_32x32";
		/// <summary>
		/// mail_attach in the bare 32x32 run, again ahead of mail_attachment by the prefix rule.
		/// </summary>
		public const string MailAttach32x32 = "mail_attach_32x32";
		public const string MailAttachment32x32 = "mail_attachment_32x32";
		public const string NavigationBackward32x32 = "navigation_backward_32x32";
		public const string ChartBar32x32 = "chart_bar_32x32";
		public const string ContentBarcode32x32 = "content_barcode_32x32";
		public const string ArrangeBehindtext32x32 = "arrange_behindtext_32x32";
		public const string FormatBold32x32 = "format_bold_32x32";
		public const string SupportBreakingchange32x32 = "support_breakingchange_32x32";
		public const string ArrangeBringforward32x32 = "arrange_bringforward_32x32";
		public const string ArrangeBringtofront32x32 = "arrange_bringtofront_32x32";
		public const string ArrangeBringtofrontoftext32x32 = "arrange_bringtofrontoftext_32x32";
		public const string ChartBubble32x32 = "chart_bubble_32x32";
		public const string ProgrammingBugreport32x32 = "programming_bugreport_32x32";
		public const string ProgrammingBuild32x32 = "programming_build_32x32";
		public const string SchedulingCalendar32x32 = "scheduling_calendar_32x32";
		public const string ActionsCancel32x32 = "actions_cancel_32x32";
		public const string GridCards32x32 = "grid_cards_32x32";
		public const string SchedulingCellsautoheight32x32 = "scheduling_cellsautoheight_32x32";
		public const string FormatChangefontstyle32x32 = "format_changefontstyle_32x32";
		public const string ChartChart32x32 = "chart_chart_32x32";
		public const string ChartChartsrotate32x32 = "chart_chartsrotate_32x32";
		public const string ChartChartsshowlegend32x32 = "chart_chartsshowlegend_32x32";
		public const string ChartChartyaxissettings32x32 = "chart_chartyaxissettings_32x32";
		public const string ContentCheckbox32x32 = "content_checkbox_32x32";
		public const string ActionsClear32x32 = "actions_clear_32x32";
		public const string FilterClearfilter32x32 = "filter_clearfilter_32x32";
		public const string ActionsClearformatting32x32 = "actions_clearformatting_32x32";
		public const string ActionsClip32x32 = "actions_clip_32x32";
		public const string ActionsClose32x32 = "actions_close_32x32";
		public const string MiscellaneousColors32x32 = "miscellaneous_colors_32x32";
		public const string FormatColumns32x32 = "format_columns_32x32";
		public const string MiscellaneousComment32x32 = "miscellaneous_comment_32x32";
		public const string MailContact32x32 = "mail_contact_32x32";
		public const string MiscellaneousContent32x32 = "miscellaneous_content_32x32";
		public const string AlignmentContentarrangeincolums32x32 = "alignment_contentarrangeincolums_32x32";
		public const string AlignmentContentarrangeinrows32x32 = "alignment_contentarrangeinrows_32x32";
		public const string AlignmentContentautoarrange32x32 = "alignment_contentautoarrange_32x32";
		public const string ActionsConvert32x32 = "actions_convert_32x32";
		public const string ReportsConverttoparagraphs32x32 = "reports_converttoparagraphs_32x32";
		public const string EditCopy32x32 = "edit_copy_32x32";
		public const string MiscellaneousCountry32x32 = "miscellaneous_country_32x32";
		public const string FilterCrossdatasourcefiltering32x32 = "filter_crossdatasourcefiltering_32x32";
		public const string ProgrammingCsharp32x32 = "programming_csharp_32x32";
		public const string MiscellaneousCurrency32x32 = "miscellaneous_currency_32x32";
		public const string PeopleCustomer32x32 = "people_customer_32x32";
		public const string EditCustomization32x32 = "edit_customization_32x32";
		public const string GridCustomizegrid32x32 = "grid_customizegrid_32x32";
		public const string EditCut32x32 = "edit_cut_32x32";
		public const string DataDatabase32x32 = "data_database_32x32";
		public const string SchedulingDayview32x32 = "scheduling_dayview_32x32";
		/// <summary>
		/// Only edit_delete here, matching the bare 16x16 run.
		/// </summary>
		public const string EditDelete32x32 = "edit_delete_32x32";
		public const string DataDeletedatasource32x32 = "data_deletedatasource_32x32";
		public const string ReportsDeletefooter32x32 = "reports_deletefooter_32x32";
		public const string ReportsDeletegroupfooter32x32 = "reports_deletegroupfooter_32x32";
		public const string ReportsDeletegroupheader32x32 = "reports_deletegroupheader_32x32";
		public const string ReportsDeleteheader32x32 = "reports_deleteheader_32x32";
		public const string ActionsDeletelist32x32 = "actions_deletelist_32x32";
		public const string ActionsDeletelist232x32 = "actions_deletelist2_32x32";
		public const string MiscellaneousDesign32x32 = "miscellaneous_design_32x32";
		public const string NavigationDocumentmap32x32 = "navigation_documentmap_32x32";
		public const string ArrowsDoublefirst32x32 = "arrows_doublefirst_32x32";
		public const string ArrowsDoublelast32x32 = "arrows_doublelast_32x32";
		public const string ArrowsDoublenext32x32 = "arrows_doublenext_32x32";
		public const string ArrowsDoubleprev32x32 = "arrows_doubleprev_32x32";
		public const string ActionsDownload32x32 = "actions_download_32x32";
		public const string ChartDrilldown32x32 = "chart_drilldown_32x32";
		public const string ChartDrilldownonargumentsChart32x32 = "chart_drilldownonarguments_chart_32x32";
		public const string ChartDrilldownonargumentsPie32x32 = "chart_drilldownonarguments_pie_32x32";
		public const string ChartDrilldownonseriesChart32x32 = "chart_drilldownonseries_chart_32x32";
		public const string ChartDrilldownonseriesPie32x32 = "chart_drilldownonseries_pie_32x32";
		public const string EditEdit32x32 = "edit_edit_32x32";
		public const string MailEditcontact32x32 = "mail_editcontact_32x32";
		public const string DataEditdatasource32x32 = "data_editdatasource_32x32";
		public const string MailEditfeed32x32 = "mail_editfeed_32x32";
		public const string ReportsEditpagehf32x32 = "reports_editpagehf_32x32";
		public const string TasksEdittask32x32 = "tasks_edittask_32x32";
		public const string ArrangeEditwrappoints32x32 = "arrange_editwrappoints_32x32";
		public const string MailEmailtemplate32x32 = "mail_emailtemplate_32x32";
		public const string PeopleEmployee32x32 = "people_employee_32x32";
		public const string ReportsEmptyparagraphseparator32x32 = "reports_emptyparagraphseparator_32x32";
		public const string ReportsEmptytablerowseparator32x32 = "reports_emptytablerowseparator_32x32";
		public const string SupportExample32x32 = "support_example_32x32";
		public const string ExportExport32x32 = "export_export_32x32";
		public const string ExportExportfile32x32 = "export_exportfile_32x32";
		public const string ExportExporttocsv32x32 = "export_exporttocsv_32x32";
		public const string ExportExporttodoc32x32 = "export_exporttodoc_32x32";
		public const string ExportExporttodocx32x32 = "export_exporttodocx_32x32";
		public const string ExportExporttoepub32x32 = "export_exporttoepub_32x32";
		public const string ExportExporttohtml32x32 = "export_exporttohtml_32x32";
		public const string ExportExporttoimg32x32 = "export_exporttoimg_32x32";
		public const string ExportExporttomht32x32 = "export_exporttomht_32x32";
		public const string ExportExporttoodt32x32 = "export_exporttoodt_32x32";
		public const string ExportExporttopdf32x32 = "export_exporttopdf_32x32";
		public const string ExportExporttortf32x32 = "export_exporttortf_32x32";
		public const string ExportExporttotxt32x32 = "export_exporttotxt_32x32";
		public const string ExportExporttoxls32x32 = "export_exporttoxls_32x32";
		public const string ExportExporttoxlsx32x32 = "export_exporttoxlsx_32x32";
		public const string ExportExporttoxml32x32 = "export_exporttoxml_32x32";
		public const string ExportExporttoxps32x32 = "export_exporttoxps_32x32";
		public const string SupportFeature32x32 = "support_feature_32x32";
		public const string MailFeeds32x32 = "mail_feeds_32x32";
		public const string FormatFillbackground32x32 = "format_fillbackground_32x32";
		public const string FilterFilter32x32 = "filter_filter_32x32";
		public const string FilterFilterbyargumentChart32x32 = "filter_filterbyargument_chart_32x32";
		public const string FilterFilterbyargumentPie32x32 = "filter_filterbyargument_pie_32x32";
		public const string FilterFilterbyseriesChart32x32 = "filter_filterbyseries_chart_32x32";
		public const string FilterFilterbyseriesPie32x32 = "filter_filterbyseries_pie_32x32";
		public const string FindFind32x32 = "find_find_32x32";
		public const string FindFindbyid32x32 = "find_findbyid_32x32";
		public const string FindFindcustomers32x32 = "find_findcustomers_32x32";
		public const string ArrowsFirst32x32 = "arrows_first_32x32";
		/// <summary>
		/// miscellaneous_folderpanel at 32x32, the second and last run that has it.
		/// </summary>
		public const string MiscellaneousFolderpanel32x32 = "miscellaneous_folderpanel_32x32";
		public const string FormatFontsize32x32 = "format_fontsize_32x32";
		public const string FormatFontsizedecrease32x32 = "format_fontsizedecrease_32x32";
		public const string FormatFontsizeincrease32x32 = "format_fontsizeincrease_32x32";
		public const string ProgrammingForcetesting32x32 = "programming_forcetesting_32x32";
		public const string NavigationForward32x32 = "navigation_forward_32x32";
		public const string ChartFullstackedarea32x32 = "chart_fullstackedarea_32x32";
		public const string ChartFullstackedbar32x32 = "chart_fullstackedbar_32x32";
		public const string ChartFullstackedline32x32 = "chart_fullstackedline_32x32";
		public const string ChartFullstackedsplinearea32x32 = "chart_fullstackedsplinearea_32x32";
		public const string GaugesGaugestylefullcircular32x32 = "gauges_gaugestylefullcircular_32x32";
		public const string GaugesGaugestylehalfcircular32x32 = "gauges_gaugestylehalfcircular_32x32";
		public const string GaugesGaugestyleleftquartercircular32x32 = "gauges_gaugestyleleftquartercircular_32x32";
		public const string GaugesGaugestylelinearhorizontal32x32 = "gauges_gaugestylelinearhorizontal_32x32";
		public const string GaugesGaugestylelinearvertical32x32 = "gauges_gaugestylelinearvertical_32x32";
		public const string GaugesGaugestylerightquartercircular32x32 = "gauges_gaugestylerightquartercircular_32x32";
		public const string GaugesGaugestylethreeforthcircular32x32 = "gauges_gaugestylethreeforthcircular_32x32";
		public const string GridGrid32x32 = "grid_grid_32x32";
		public const string ActionsGroup32x32 = "actions_group_32x32";
		public const string ReportsGroupfieldcollection32x32 = "reports_groupfieldcollection_32x32";
		public const string ReportsGroupfooter32x32 = "reports_groupfooter_32x32";
		public const string ReportsGroupheader32x32 = "reports_groupheader_32x32";
		public const string FormatHiddentext32x32 = "format_hiddentext_32x32";
		public const string ActionsHide32x32 = "actions_hide_32x32";
		public const string MiscellaneousHighlightactiveelements32x32 = "miscellaneous_highlightactiveelements_32x32";
		public const string FormatHighlightfield32x32 = "format_highlightfield_32x32";
		public const string ChartHighlowclose32x32 = "chart_highlowclose_32x32";
		public const string HistoryHistoryitem32x32 = "history_historyitem_32x32";
		public const string NavigationHome32x32 = "navigation_home_32x32";
		public const string ProgrammingIde32x32 = "programming_ide_32x32";
		public const string FilterIgnoremasterfilter32x32 = "filter_ignoremasterfilter_32x32";
		public const string ContentImage32x32 = "content_image_32x32";
		public const string ActionsImportimage32x32 = "actions_importimage_32x32";
		public const string FormatIndentdecrease32x32 = "format_indentdecrease_32x32";
		public const string FormatIndentincrease32x32 = "format_indentincrease_32x32";
		public const string SupportIndex32x32 = "support_index_32x32";
		public const string SupportInfo32x32 = "support_info_32x32";
		public const string ArrangeInfrontoftext32x32 = "arrange_infrontoftext_32x32";
		public const string ArrangeInlinewithtext32x32 = "arrange_inlinewithtext_32x32";
		public const string ActionsInsert32x32 = "actions_insert_32x32";
		public const string ReportsInsertfooter32x32 = "reports_insertfooter_32x32";
		public const string ReportsInsertheader32x32 = "reports_insertheader_32x32";
		public const string PagesInsertpagebreak32x32 = "pages_insertpagebreak_32x32";
		public const string FilterInsertrangefilter32x32 = "filter_insertrangefilter_32x32";
		public const string SupportIssue32x32 = "support_issue_32x32";
		public const string FormatItalic32x32 = "format_italic_32x32";
		public const string SupportKnowledgebasearticle32x32 = "support_knowledgebasearticle_32x32";
		public const string ChartKpi32x32 = "chart_kpi_32x32";
		public const string MiscellaneousLanguage32x32 = "miscellaneous_language_32x32";
		public const string ArrowsLast32x32 = "arrows_last_32x32";
		public const string ChartLine32x32 = "chart_line_32x32";
		public const string FormatListbullets32x32 = "format_listbullets_32x32";
		public const string FormatListmultilevel32x32 = "format_listmultilevel_32x32";
		public const string FormatListnumbers32x32 = "format_listnumbers_32x32";
		public const string ActionsLoadfrom32x32 = "actions_loadfrom_32x32";
		public const string SetupLoadpagesetup32x32 = "setup_loadpagesetup_32x32";
		public const string MailMail32x32 = "mail_mail_32x32";
		public const string FilterMasterfilter32x32 = "filter_masterfilter_32x32";
		public const string ActionsMerge32x32 = "actions_merge_32x32";
		public const string SchedulingMonthview32x32 = "scheduling_monthview_32x32";
		public const string ArrangeMorelayoutoptions32x32 = "arrange_morelayoutoptions_32x32";
		public const string ArrowsMovedown32x32 = "arrows_movedown_32x32";
		public const string ArrowsMoveup32x32 = "arrows_moveup_32x32";
		public const string PagesMultiplepages32x32 = "pages_multiplepages_32x32";
		public const string NavigationNavigationbar32x32 = "navigation_navigationbar_32x32";
		public const string ActionsNew32x32 = "actions_new_32x32";
		public const string MailNewcontact32x32 = "mail_newcontact_32x32";
		public const string MailNewfeed32x32 = "mail_newfeed_32x32";
		public const string MailNewmail32x32 = "mail_newmail_32x32";
		public const string TasksNewtask32x32 = "tasks_newtask_32x32";
		/// <summary>
		/// navigation_next precedes arrows_next here, as in the 16x16 colored runs and unlike the
		/// 32x32office2013 run, which again shows position carries no meaning.
		/// </summary>
		public const string NavigationNext32x32 = "navigation_next_32x32";
		public const string ArrowsNext32x32 = "arrows_next_32x32";
		public const string ReportsNone32x32 = "reports_none_32x32";
		public const string ContentNotes32x32 = "content_notes_32x32";
		public const string ActionsOpen32x32 = "actions_open_32x32";
		public const string ChartOpenhighlowclosecandlestick32x32 = "chart_openhighlowclosecandlestick_32x32";
		public const string ChartOpenhighlowclosestock32x32 = "chart_openhighlowclosestock_32x32";
		/// <summary>
		/// The bare 32x32 run uses the operatingsystem stem, as 32x32office2013 does.
		/// </summary>
		public const string ProgrammingOperatingsystem32x32 = "programming_operatingsystem_32x32";
		public const string SupportPackageproduct32x32 = "support_packageproduct_32x32";
		public const string PagesPagemargins32x32 = "pages_pagemargins_32x32";
		public const string PagesPageorientation32x32 = "pages_pageorientation_32x32";
		/// <summary>
		/// The landscape and portrait orientation names appear here as in 32x32office2013, with the
		/// plural pages category.
		/// </summary>
		public const string PagesPageorientationlandscape32x32 = "pages_pageorientationlandscape_32x32";
		public const string PagesPageorientationportrait32x32 = "pages_pageorientationportrait_32x32";
		public const string SetupPagesetup32x32 = "setup_pagesetup_32x32";
		public const string MiscellaneousPalette32x32 = "miscellaneous_palette_32x32";
		public const string PagesPapersize32x32 = "pages_papersize_32x32";
		public const string ReportsParameters32x32 = "reports_parameters_32x32";
		public const string EditPaste32x32 = "edit_paste_32x32";
		public const string FormatPictureshapefillcolor32x32 = "format_pictureshapefillcolor_32x32";
		public const string FormatPictureshapeoutlinecolor32x32 = "format_pictureshapeoutlinecolor_32x32";
		public const string ChartPie32x32 = "chart_pie_32x32";
		public const string ChartPielabelsdatalabels32x32 = "chart_pielabelsdatalabels_32x32";
		public const string ChartPielabelstooltips32x32 = "chart_pielabelstooltips_32x32";
		public const string ChartPiestyledonut32x32 = "chart_piestyledonut_32x32";
		public const string ChartPiestylepie32x32 = "chart_piestylepie_32x32";
		public const string GridPivot32x32 = "grid_pivot_32x32";
		public const string ChartPoint32x32 = "chart_point_32x32";
		public const string ArrowsPrev32x32 = "arrows_prev_32x32";
		public const string PrintPreview32x32 = "print_preview_32x32";
		public const string ChartPreviewchart32x32 = "chart_previewchart_32x32";
		public const string NavigationPrevious32x32 = "navigation_previous_32x32";
		public const string PrintPrint32x32 = "print_print_32x32";
		public const string PrintPrintdialog32x32 = "print_printdialog_32x32";
		public const string PrintPrintviapdf32x32 = "print_printviapdf_32x32";
		public const string SupportProduct32x32 = "support_product_32x32";
		public const string ProgrammingProgramminglanguage32x32 = "programming_programminglanguage_32x32";
		public const string ProgrammingProject32x32 = "programming_project_32x32";
		public const string ProgrammingProjectdirectory32x32 = "programming_projectdirectory_32x32";
		public const string ProgrammingProjectfile32x32 = "programming_projectfile_32x32";
		public const string SetupProperties32x32 = "setup_properties_32x32";
		public const string PeoplePublicfix32x32 = "people_publicfix_32x32";
		public const string MiscellaneousPublish32x32 = "miscellaneous_publish_32x32";
		public const string SupportQuestion32x32 = "support_question_32x32";
		public const string ChartRangearea32x32 = "chart_rangearea_32x32";
		public const string ChartRangebar32x32 = "chart_rangebar_32x32";
		/// <summary>
		/// actions_reading at 32x32, the bare-run counterpart of the 16x16 entry.
		/// </summary>
		public const string ActionsReading32x32 = "actions_reading_32x32";
		public const string SchedulingRecurrence32x32 = "scheduling_recurrence_32x32";
		public const string HistoryRedo32x32 = "history_redo_32x32";
		public const string ActionsRefresh32x32 = "actions_refresh_32x32";
		public const string ActionsRefresh232x32 = "actions_refresh2_32x32";
		/// <summary>
		/// actions_remove at 32x32, standing where 32x32office2013 has edit_remove.
		/// </summary>
		public const string ActionsRemove32x32 = "actions_remove_32x32";
		public const string ActionsRemoveitem32x32 = "actions_removeitem_32x32";
		public const string FormatReplace32x32 = "format_replace_32x32";
		public const string ReportsReport32x32 = "reports_report_32x32";
		public const string ActionsReset32x32 = "actions_reset_32x32";
		public const string PeopleRole32x32 = "people_role_32x32";
		public const string SaveSave32x32 = "save_save_32x32";
		public const string SaveSaveall32x32 = "save_saveall_32x32";
		public const string SaveSaveandclose32x32 = "save_saveandclose_32x32";
		public const string SaveSaveandnew32x32 = "save_saveandnew_32x32";
		public const string SaveSaveas32x32 = "save_saveas_32x32";
		public const string SaveSavedialog32x32 = "save_savedialog_32x32";
		public const string SetupSavepagesetup32x32 = "setup_savepagesetup_32x32";
		public const string SaveSaveto32x32 = "save_saveto_32x32";
		public const string ProgrammingScripts32x32 = "programming_scripts_32x32";
		public const string ActionsSelectall32x32 = "actions_selectall_32x32";
		public const string MailSend32x32 = "mail_send_32x32";
		public const string ArrangeSendbackward32x32 = "arrange_sendbackward_32x32";
		public const string ArrangeSendbehindtext32x32 = "arrange_sendbehindtext_32x32";
		public const string MailSendcsv32x32 = "mail_sendcsv_32x32";
		public const string MailSendimg32x32 = "mail_sendimg_32x32";
		public const string MailSendmht32x32 = "mail_sendmht_32x32";
		public const string MailSendpdf32x32 = "mail_sendpdf_32x32";
		public const string MailSendrtf32x32 = "mail_sendrtf_32x32";
		public const string ArrangeSendtoback32x32 = "arrange_sendtoback_32x32";
		public const string MailSendtxt32x32 = "mail_sendtxt_32x32";
		public const string MailSendxls32x32 = "mail_sendxls_32x32";
		public const string MailSendxlsx32x32 = "mail_sendxlsx_32x32";
		public const string ReportsSeparator32x32 = "reports_separator_32x32";
		public const string ActionsShow32x32 = "actions_show_32x32";
		public const string FormatShowhidden32x32 = "format_showhidden_32x32";
		public const string ProgrammingShowtestreport32x32 = "programming_showtestreport_32x32";
		public const string SchedulingShowworktimeonly32x32 = "scheduling_showworktimeonly_32x32";
		public const string ChartSidebysiderangebar32x32 = "chart_sidebysiderangebar_32x32";
		public const string SchedulingSnaptocells32x32 = "scheduling_snaptocells_32x32";
		public const string ProgrammingSolution32x32 = "programming_solution_32x32";
		public const string DataSortasc32x32 = "data_sortasc_32x32";
		public const string DataSortdesc32x32 = "data_sortdesc_32x32";
		public const string FormatSpellcheckasyoutype32x32 = "format_spellcheckasyoutype_32x32";
		public const string ChartSpline32x32 = "chart_spline_32x32";
		public const string ChartSplinearea32x32 = "chart_splinearea_32x32";
		public const string SchedulingSplitappointment32x32 = "scheduling_splitappointment_32x32";
		public const string ArrangeSqare32x32 = "arrange_sqare_32x32";
		public const string ActionsSqueeze32x32 = "actions_squeeze_32x32";
		public const string ChartStackedarea32x32 = "chart_stackedarea_32x32";
		public const string ChartStackedbar32x32 = "chart_stackedbar_32x32";
		public const string ChartStackedline32x32 = "chart_stackedline_32x32";
		public const string ChartStackedsplinearea32x32 = "chart_stackedsplinearea_32x32";
		public const string TasksStatus32x32 = "tasks_status_32x32";
		public const string ChartSteparea32x32 = "chart_steparea_32x32";
		public const string ChartStepline32x32 = "chart_stepline_32x32";
		public const string ActionsStretch32x32 = "actions_stretch_32x32";
		public const string FormatStrikeout32x32 = "format_strikeout_32x32";
		public const string FormatStrikeoutdouble32x32 = "format_strikeoutdouble_32x32";
		public const string FormatSubscript32x32 = "format_subscript_32x32";
		public const string SupportSuggestion32x32 = "support_suggestion_32x32";
		public const string DataSummary32x32 = "data_summary_32x32";
		public const string FormatSuperscript32x32 = "format_superscript_32x32";
		public const string SchedulingSwitchtimescalesto32x32 = "scheduling_switchtimescalesto_32x32";
		public const string ProgrammingTag32x32 = "programming_tag_32x32";
		public const string TasksTask32x32 = "tasks_task_32x32";
		public const string PeopleTeam32x32 = "people_team_32x32";
		public const string ProgrammingTechnology32x32 = "programming_technology_32x32";
		public const string SupportTemplate32x32 = "support_template_32x32";
		public const string ContentTextbox32x32 = "content_textbox_32x32";
		public const string ArrangeThrough32x32 = "arrange_through_32x32";
		public const string ArrangeTight32x32 = "arrange_tight_32x32";
		public const string SchedulingTime32x32 = "scheduling_time_32x32";
		public const string SchedulingTimelineview32x32 = "scheduling_timelineview_32x32";
		public const string SchedulingToday32x32 = "scheduling_today_32x32";
		public const string ArrangeTopandbuttom32x32 = "arrange_topandbuttom_32x32";
		public const string FormatUnderline32x32 = "format_underline_32x32";
		public const string FormatUnderlinedouble32x32 = "format_underlinedouble_32x32";
		public const string FormatUnderlineword32x32 = "format_underlineword_32x32";
		public const string HistoryUndo32x32 = "history_undo_32x32";
		public const string NavigationUp32x32 = "navigation_up_32x32";
		public const string PeopleUsergroup32x32 = "people_usergroup_32x32";
		public const string ProgrammingVb32x32 = "programming_vb_32x32";
		public const string SupportVersion32x32 = "support_version_32x32";
		public const string MiscellaneousVideo32x32 = "miscellaneous_video_32x32";
		public const string MiscellaneousViewonweb32x32 = "miscellaneous_viewonweb_32x32";
		public const string ContentWatermark32x32 = "content_watermark_32x32";
		public const string SchedulingWeekend32x32 = "scheduling_weekend_32x32";
		public const string SchedulingWeekview32x32 = "scheduling_weekview_32x32";
		public const string MiscellaneousWindows32x32 = "miscellaneous_windows_32x32";
		public const string ArrangeWithtextwrappingBottomcenter32x32 = "arrange_withtextwrapping_bottomcenter_32x32";
		public const string ArrangeWithtextwrappingBottomleft32x32 = "arrange_withtextwrapping_bottomleft_32x32";
		public const string ArrangeWithtextwrappingBottomright32x32 = "arrange_withtextwrapping_bottomright_32x32";
		public const string ArrangeWithtextwrappingCentercenter32x32 = "arrange_withtextwrapping_centercenter_32x32";
		public const string ArrangeWithtextwrappingCenterleft32x32 = "arrange_withtextwrapping_centerleft_32x32";
		public const string ArrangeWithtextwrappingCenterright32x32 = "arrange_withtextwrapping_centerright_32x32";
		public const string ArrangeWithtextwrappingTopcenter32x32 = "arrange_withtextwrapping_topcenter_32x32";
		public const string ArrangeWithtextwrappingTopleft32x32 = "arrange_withtextwrapping_topleft_32x32";
		public const string ArrangeWithtextwrappingTopright32x32 = "arrange_withtextwrapping_topright_32x32";
		public const string MiscellaneousWizard32x32 = "miscellaneous_wizard_32x32";
		public const string SchedulingWorkweekview32x32 = "scheduling_workweekview_32x32";
		public const string ArrangeWraptext32x32 = "arrange_wraptext_32x32";
		public const string ZoomZoom32x32 = "zoom_zoom_32x32";
		public const string ZoomZoom10032x32 = "zoom_zoom100_32x32";
		public const string ZoomZoom232x32 = "zoom_zoom2_32x32";
		public const string ZoomZoomin32x32 = "zoom_zoomin_32x32";
		/// <summary>
		/// Last entry of the bare 32x32 run; the 32x32gray run follows.
		/// </summary>
		public const string ZoomZoomout32x32 = "zoom_zoomout_32x32";
		/// <summary>
		/// Start of the 32x32gray run, which ends the class. Against 16x16gray it adds
		/// format_changefontstyle, page_pageorientationlandscape, page_pageorientationportrait and
		/// arrange_withtextwrapping_centercenter, and drops miscellaneous_newwizard. Traced:
		/// OtherAddtext16x16gray becomes OtherAddtext32x32gray by the size part alone.
		/// </summary>
		public const string ActionsAdd32x32gray = "actions_add_32x32gray";
		public const string ActionsAdditem32x32gray = "actions_additem_32x32gray";
		public const string DataAddnewdatasource32x32gray = "data_addnewdatasource_32x32gray";
		public const string OtherAddtext32x32gray = "other_addtext_32x32gray";
		public const string FormatAligncenter32x32gray = "format_aligncenter_32x32gray";
		public const string AlignmentAlignhorizontalbottom32x32gray = "alignment_alignhorizontalbottom_32x32gray";
		public const string AlignmentAlignhorizontalcenter32x32gray = "alignment_alignhorizontalcenter_32x32gray";
		public const string AlignmentAlignhorizontaltop32x32gray = "alignment_alignhorizontaltop_32x32gray";
		public const string FormatAlignjustify32x32gray = "format_alignjustify_32x32gray";
		public const string FormatAlignleft32x32gray = "format_alignleft_32x32gray";
		public const string OtherAlignmentCenterbottom32x32gray = "other_alignment_centerbottom_32x32gray";
		public const string OtherAlignmentCentercenter32x32gray = "other_alignment_centercenter_32x32gray";
		public const string OtherAlignmentCentertop32x32gray = "other_alignment_centertop_32x32gray";
		public const string OtherAlignmentLeftbuttom32x32gray = "other_alignment_leftbuttom_32x32gray";
		public const string OtherAlignmentLeftcenter32x32gray = "other_alignment_leftcenter_32x32gray";
		public const string OtherAlignmentLefttop32x32gray = "other_alignment_lefttop_32x32gray";
		public const string OtherAlignmentRightbottom32x32gray = "other_alignment_rightbottom_32x32gray";
		public const string OtherAlignmentRightcenter32x32gray = "other_alignment_rightcenter_32x32gray";
		public const string OtherAlignmentRighttop32x32gray = "other_alignment_righttop_32x32gray";
		public const string FormatAlignright32x32gray = "format_alignright_32x32gray";
		public const string AlignmentAlignverticalcenter32x32gray = "alignment_alignverticalcenter_32x32gray";
		public const string AlignmentAlignverticalleft32x32gray = "alignment_alignverticalleft_32x32gray";
		public const string AlignmentAlignverticalright32x32gray = "alignment_alignverticalright_32x32gray";
		public const string OtherAllBorders32x32gray = "other_all_borders_32x32gray";
		public const string ActionsApply32x32gray = "actions_apply_32x32gray";
		public const string MailAttach32x32gray = "mail_attach_32x32gray";
		public const string MailAttachmentobject32x32gray = "mail_attachmentobject_32x32gray";
		public const string OtherAutofit32x32gray = "other_autofit_32x32gray";
		public const string OtherAutofitWindow32x32gray = "other_autofit_window_32x32gray";
		public const string NavigationBackward32x32gray = "navigation_backward_32x32gray";
		public const string ArrangeBehindtext32x32gray = "arrange_behindtext_32x32gray";
		public const string FormatBold32x32gray = "format_bold_32x32gray";
		public const string OtherBookmark32x32gray = "other_bookmark_32x32gray";
		public const string OtherBottomBorder32x32gray = "other_bottom_border_32x32gray";
		public const string OtherBreaksColumn32x32gray = "other_breaks_column_32x32gray";
		public const string OtherBreaksContinuous32x32gray = "other_breaks_continuous_32x32gray";
		public const string OtherBreaksEvenpage32x32gray = "other_breaks_evenpage_32x32gray";
		public const string OtherBreaksNextpage32x32gray = "other_breaks_nextpage_32x32gray";
		public const string OtherBreaksOddpage32x32gray = "other_breaks_oddpage_32x32gray";
		public const string ArrangeBringforward32x32gray = "arrange_bringforward_32x32gray";
		public const string ArrangeBringtofront32x32gray = "arrange_bringtofront_32x32gray";
		public const string ArrangeBringtofrontoftext32x32gray = "arrange_bringtofrontoftext_32x32gray";
		public const string ActionsCancel32x32gray = "actions_cancel_32x32gray";
		public const string SchedulingCellsautoheight32x32gray = "scheduling_cellsautoheight_32x32gray";
		/// <summary>
		/// format_changefontstyle in the 32x32gray run, with no 16x16gray counterpart; it precedes
		/// changetextcase because f &lt; t.
		/// </summary>
		public const string FormatChangefontstyle32x32gray = "format_changefontstyle_32x32gray";
		public const string FormatChangetextcase32x32gray = "format_changetextcase_32x32gray";
		public const string ChartChart32x32gray = "chart_chart_32x32gray";
		public const string ActionsClear32x32gray = "actions_clear_32x32gray";
		public const string ActionsClearformatting32x32gray = "actions_clearformatting_32x32gray";
		public const string ActionsClose32x32gray = "actions_close_32x32gray";
		public const string FormatColumns32x32gray = "format_columns_32x32gray";
		public const string OtherColumnsleft32x32gray = "other_columnsleft_32x32gray";
		public const string OtherColumnsone32x32gray = "other_columnsone_32x32gray";
		public const string OtherColumnsright32x32gray = "other_columnsright_32x32gray";
		public const string OtherColumnsthree32x32gray = "other_columnsthree_32x32gray";
		public const string OtherColumnstwo32x32gray = "other_columnstwo_32x32gray";
		public const string SchedulingCompressweekend32x32gray = "scheduling_compressweekend_32x32gray";
		public const string HelpContent32x32gray = "help_content_32x32gray";
		public const string EditCopy32x32gray = "edit_copy_32x32gray";
		public const string MiscellaneousCube32x32gray = "miscellaneous_cube_32x32gray";
		public const string MiscellaneousCurrency32x32gray = "miscellaneous_currency_32x32gray";
		public const string EditCustomization32x32gray = "edit_customization_32x32gray";
		public const string GridCustomizegrid32x32gray = "grid_customizegrid_32x32gray";
		public const string OtherCustomizemergefield32x32gray = "other_customizemergefield_32x32gray";
		public const string EditCut32x32gray = "edit_cut_32x32gray";
		public const string SchedulingDayview32x32gray = "scheduling_dayview_32x32gray";
		public const string ActionsDelete32x32gray = "actions_delete_32x32gray";
		public const string EditDelete32x32gray = "edit_delete_32x32gray";
		public const string OtherDeleteHyperlink32x32gray = "other_delete_hyperlink_32x32gray";
		public const string OtherDeletecells32x32gray = "other_deletecells_32x32gray";
		public const string OtherDeletecolumn32x32gray = "other_deletecolumn_32x32gray";
		public const string DataDeletedatasource32x32gray = "data_deletedatasource_32x32gray";
		public const string ActionsDeleteitem32x32gray = "actions_deleteitem_32x32gray";
		public const string OtherDeleterows32x32gray = "other_deleterows_32x32gray";
		public const string OtherDeletetable32x32gray = "other_deletetable_32x32gray";
		public const string OtherDiagonalDownBorder32x32gray = "other_diagonal_down_border_32x32gray";
		public const string OtherDiagonalUpBorder32x32gray = "other_diagonal_up_border_32x32gray";
		public const string OtherDifferentfirstpage32x32gray = "other_differentfirstpage_32x32gray";
		public const string PageDocumentmap32x32gray = "page_documentmap_32x32gray";
		public const string ArrowsDoublefirst32x32gray = "arrows_doublefirst_32x32gray";
		public const string ArrowsDoublelast32x32gray = "arrows_doublelast_32x32gray";
		public const string ArrowsDoublenext32x32gray = "arrows_doublenext_32x32gray";
		public const string ArrowsDoubleprev32x32gray = "arrows_doubleprev_32x32gray";
		public const string EditEdit32x32gray = "edit_edit_32x32gray";
		public const string DataEditdatasource32x32gray = "data_editdatasource_32x32gray";
		public const string PageEditpagehf32x32gray = "page_editpagehf_32x32gray";
		public const string ArrangeEditwrappoints32x32gray = "arrange_editwrappoints_32x32gray";
		public const string ExportExportfile32x32gray = "export_exportfile_32x32gray";
		public const string ExportExporttocsv32x32gray = "export_exporttocsv_32x32gray";
		public const string ExportExporttodoc32x32gray = "export_exporttodoc_32x32gray";
		public const string ExportExporttodocx32x32gray = "export_exporttodocx_32x32gray";
		public const string ExportExporttoepub32x32gray = "export_exporttoepub_32x32gray";
		public const string ExportExporttohtml32x32gray = "export_exporttohtml_32x32gray";
		public const string ExportExporttoimg32x32gray = "export_exporttoimg_32x32gray";
		public const string ExportExporttomht32x32gray = "export_exporttomht_32x32gray";
		public const string ExportExporttoodt32x32gray = "export_exporttoodt_32x32gray";
		public const string ExportExporttopdf32x32gray = "export_exporttopdf_32x32gray";
		public const string ExportExporttortf32x32gray = "export_exporttortf_32x32gray";
		public const string ExportExporttotxt32x32gray = "export_exporttotxt_32x32gray";
		public const string ExportExporttoxls32x32gray = "export_exporttoxls_32x32gray";
		public const string ExportExporttoxlsx32x32gray = "export_exporttoxlsx_32x32gray";
		public const string ExportExporttoxml32x32gray = "export_exporttoxml_32x32gray";
		public const string ExportExporttoxps32x32gray = "export_exporttoxps_32x32gray";
		public const string EditFillbackground32x32gray = "edit_fillbackground_32x32gray";
		public const string FilterFilter32x32gray = "filter_filter_32x32gray";
		public const string FindFind32x32gray = "find_find_32x32gray";
		public const string ArrowsFirst32x32gray = "arrows_first_32x32gray";
		public const string OtherFixedColumnWidth32x32gray = "other_fixed_column_width_32x32gray";
		public const string FormatFont32x32gray = "format_font_32x32gray";
		public const string FormatFontcolor32x32gray = "format_fontcolor_32x32gray";
		public const string FormatFontsize32x32gray = "format_fontsize_32x32gray";
		public const string FormatFontsizedecrease32x32gray = "format_fontsizedecrease_32x32gray";
		public const string FormatFontsizeincrease32x32gray = "format_fontsizeincrease_32x32gray";
		public const string NavigationForward32x32gray = "navigation_forward_32x32gray";
		public const string FormatHighlight32x32gray = "format_highlight_32x32gray";
		public const string NavigationHome32x32gray = "navigation_home_32x32gray";
		public const string OtherHyperlink32x32gray = "other_hyperlink_32x32gray";
		public const string FormatIndentdecrease32x32gray = "format_indentdecrease_32x32gray";
		public const string FormatIndentincrease32x32gray = "format_indentincrease_32x32gray";
		public const string HelpIndex32x32gray = "help_index_32x32gray";
		public const string HelpInfo32x32gray = "help_info_32x32gray";
		public const string ArrangeInfrontoftext32x32gray = "arrange_infrontoftext_32x32gray";
		public const string ArrangeInlinewithtext32x32gray = "arrange_inlinewithtext_32x32gray";
		public const string EditInsertimage32x32gray = "edit_insertimage_32x32gray";
		public const string PageInsertpagebreaks32x32gray = "page_insertpagebreaks_32x32gray";
		public const string OtherInsideBorders32x32gray = "other_inside_borders_32x32gray";
		public const string OtherInsideHorizontalBorder32x32gray = "other_inside_horizontal_border_32x32gray";
		public const string OtherInsideVerticalBorder32x32gray = "other_inside_vertical_border_32x32gray";
		public const string FormatItalic32x32gray = "format_italic_32x32gray";
		public const string SchedulingLabel32x32gray = "scheduling_label_32x32gray";
		public const string ArrowsLast32x32gray = "arrows_last_32x32gray";
		public const string OtherLeftBorder32x32gray = "other_left_border_32x32gray";
		public const string OtherLinespacing32x32gray = "other_linespacing_32x32gray";
		public const string OtherLinespacing232x32gray = "other_linespacing2_32x32gray";
		public const string FormatListbullets32x32gray = "format_listbullets_32x32gray";
		public const string FormatListmultilevel32x32gray = "format_listmultilevel_32x32gray";
		public const string FormatListnumbers32x32gray = "format_listnumbers_32x32gray";
		public const string OtherMarginsmoderate32x32gray = "other_marginsmoderate_32x32gray";
		public const string OtherMarginsnarrow32x32gray = "other_marginsnarrow_32x32gray";
		public const string OtherMarginsnormal32x32gray = "other_marginsnormal_32x32gray";
		public const string OtherMarginswide32x32gray = "other_marginswide_32x32gray";
		public const string SchedulingMonthview32x32gray = "scheduling_monthview_32x32gray";
		public const string ArrangeMorelayoutoptions32x32gray = "arrange_morelayoutoptions_32x32gray";
		public const string PageMultiplepages32x32gray = "page_multiplepages_32x32gray";
		public const string NavigationNavigationbar32x32gray = "navigation_navigationbar_32x32gray";
		public const string ActionsNew32x32gray = "actions_new_32x32gray";
		/// <summary>
		/// edit_new here is not followed by miscellaneous_newwizard as in 16x16gray;
		/// navigation_next and arrows_next come next, with navigation first.
		/// </summary>
		public const string EditNew32x32gray = "edit_new_32x32gray";
		public const string NavigationNext32x32gray = "navigation_next_32x32gray";
		public const string ArrowsNext32x32gray = "arrows_next_32x32gray";
		public const string OtherNoBorder32x32gray = "other_no_border_32x32gray";
		public const string ActionsOpen32x32gray = "actions_open_32x32gray";
		public const string ActionsOpenfile32x32gray = "actions_openfile_32x32gray";
		public const string OtherOutsideBorders32x32gray = "other_outside_borders_32x32gray";
		public const string PagePagemargins32x32gray = "page_pagemargins_32x32gray";
		public const string PagePageorientation32x32gray = "page_pageorientation_32x32gray";
		/// <summary>
		/// The gray orientation names use the singular page category:
		/// page_pageorientationlandscape_32x32gray gives PagePageorientationlandscape32x32gray,
		/// while the colored runs use pages.
		/// </summary>
		public const string PagePageorientationlandscape32x32gray = "page_pageorientationlandscape_32x32gray";
		public const string PagePageorientationportrait32x32gray = "page_pageorientationportrait_32x32gray";
		public const string PagePapersize32x32gray = "page_papersize_32x32gray";
		public const string PageParameters32x32gray = "page_parameters_32x32gray";
		public const string EditPaste32x32gray = "edit_paste_32x32gray";
		public const string ChartPie32x32gray = "chart_pie_32x32gray";
		public const string ArrowsPrev32x32gray = "arrows_prev_32x32gray";
		public const string PrintPreview32x32gray = "print_preview_32x32gray";
		public const string PrintPreviewchart32x32gray = "print_previewchart_32x32gray";
		public const string NavigationPrevious32x32gray = "navigation_previous_32x32gray";
		public const string PrintPrint32x32gray = "print_print_32x32gray";
		public const string PrintPrintdialog32x32gray = "print_printdialog_32x32gray";
		public const string OtherProtectdocument32x32gray = "other_protectdocument_32x32gray";
		public const string SchedulingRecurrence32x32gray = "scheduling_recurrence_32x32gray";
		public const string HistoryRedo32x32gray = "history_redo_32x32gray";
		public const string ActionsRefresh32x32gray = "actions_refresh_32x32gray";
		public const string EditRemove32x32gray = "edit_remove_32x32gray";
		public const string FormatReplace32x32gray = "format_replace_32x32gray";
		public const string ActionsReset32x32gray = "actions_reset_32x32gray";
		public const string OtherRightBorder32x32gray = "other_right_border_32x32gray";
		public const string OtherRulerhorizontal32x32gray = "other_rulerhorizontal_32x32gray";
		public const string OtherRulervertical32x32gray = "other_rulervertical_32x32gray";
		public const string SaveSave32x32gray = "save_save_32x32gray";
		public const string SaveSaveall32x32gray = "save_saveall_32x32gray";
		public const string SaveSaveandclose32x32gray = "save_saveandclose_32x32gray";
		public const string SaveSaveandnew32x32gray = "save_saveandnew_32x32gray";
		public const string SaveSaveas32x32gray = "save_saveas_32x32gray";
		public const string SaveSavedialog32x32gray = "save_savedialog_32x32gray";
		public const string OtherSelect32x32gray = "other_select_32x32gray";
		public const string OtherSelecttable32x32gray = "other_selecttable_32x32gray";
		public const string OtherSelecttablecell32x32gray = "other_selecttablecell_32x32gray";
		public const string OtherSelecttablecolumn32x32gray = "other_selecttablecolumn_32x32gray";
		public const string OtherSelecttablerow32x32gray = "other_selecttablerow_32x32gray";
		public const string ArrangeSendbackward32x32gray = "arrange_sendbackward_32x32gray";
		public const string ArrangeSendbehindtext32x32gray = "arrange_sendbehindtext_32x32gray";
		public const string MailSendcsv32x32gray = "mail_sendcsv_32x32gray";
		public const string MailSendfile32x32gray = "mail_sendfile_32x32gray";
		public const string MailSendimg32x32gray = "mail_sendimg_32x32gray";
		public const string MailSendmht32x32gray = "mail_sendmht_32x32gray";
		public const string MailSendpdf32x32gray = "mail_sendpdf_32x32gray";
		public const string MailSendrtf32x32gray = "mail_sendrtf_32x32gray";
		public const string ArrangeSendtoback32x32gray = "arrange_sendtoback_32x32gray";
		public const string MailSendtxt32x32gray = "mail_sendtxt_32x32gray";
		public const string MailSendxls32x32gray = "mail_sendxls_32x32gray";
		public const string MailSendxlsx32x32gray = "mail_sendxlsx_32x32gray";
		public const string ActionsShow32x32gray = "actions_show_32x32gray";
		public const string FormatShowhidden32x32gray = "format_showhidden_32x32gray";
		public const string SchedulingShowworktimeonly32x32gray = "scheduling_showworktimeonly_32x32gray";
		public const string SchedulingSnaptocells32x32gray = "scheduling_snaptocells_32x32gray";
		public const string DataSortasc32x32gray = "data_sortasc_32x32gray";
		public const string DataSortdesc32x32gray = "data_sortdesc_32x32gray";
		public const string FormatSpellcheck32x32gray = "format_spellcheck_32x32gray";
		public const string FormatSpellcheckasyoutype32x32gray = "format_spellcheckasyoutype_32x32gray";
		public const string SchedulingSplitappointment32x32gray = "scheduling_splitappointment_32x32gray";
		public const string ArrangeSqare32x32gray = "arrange_sqare_32x32gray";
		public const string ActionsSqueeze32x32gray = "actions_squeeze_32x32gray";
		public const string SchedulingStatus32x32gray = "scheduling_status_32x32gray";
		public const string ActionsStretch32x32gray = "actions_stretch_32x32gray";
		public const string FormatStrikeout32x32gray = "format_strikeout_32x32gray";
		public const string FormatStrikeoutdouble32x32gray = "format_strikeoutdouble_32x32gray";
		public const string FormatSubscript32x32gray = "format_subscript_32x32gray";
		public const string DataSummary32x32gray = "data_summary_32x32gray";
		public const string FormatSuperscript32x32gray = "format_superscript_32x32gray";
		public const string SchedulingSwitchtimescalesto32x32gray = "scheduling_switchtimescalesto_32x32gray";
		public const string FormatSymbol32x32gray = "format_symbol_32x32gray";
		public const string OtherTable32x32gray = "other_table_32x32gray";
		public const string OtherTablecellmargins32x32gray = "other_tablecellmargins_32x32gray";
		public const string OtherTableofcontents32x32gray = "other_tableofcontents_32x32gray";
		public const string ArrangeThrough32x32gray = "arrange_through_32x32gray";
		public const string ArrangeTight32x32gray = "arrange_tight_32x32gray";
		public const string SchedulingTimelineview32x32gray = "scheduling_timelineview_32x32gray";
		public const string SchedulingToday32x32gray = "scheduling_today_32x32gray";
		public const string OtherTopBorder32x32gray = "other_top_border_32x32gray";
		public const string ArrangeTopandbuttom32x32gray = "arrange_topandbuttom_32x32gray";
		public const string FormatUnderline32x32gray = "format_underline_32x32gray";
		public const string FormatUnderlinedouble32x32gray = "format_underlinedouble_32x32gray";
		public const string FormatUnderlineword32x32gray = "format_underlineword_32x32gray";
		public const string HistoryUndo32x32gray = "history_undo_32x32gray";
		public const string OtherUnprotectdocument32x32gray = "other_unprotectdocument_32x32gray";
		public const string NavigationUp32x32gray = "navigation_up_32x32gray";
		public const string OtherUpdatetable32x32gray = "other_updatetable_32x32gray";
		public const string OtherViewgridlines32x32gray = "other_viewgridlines_32x32gray";
		public const string SchedulingWeekview32x32gray = "scheduling_weekview_32x32gray";
		public const string ArrangeWithtextwrappingBottomcenter32x32gray = "arrange_withtextwrapping_bottomcenter_32x32gray";
		public const string ArrangeWithtextwrappingBottomleft32x32gray = "arrange_withtextwrapping_bottomleft_32x32gray";
		public const string ArrangeWithtextwrappingBottomright32x32gray = "arrange_withtextwrapping_bottomright_32x32gray";
		/// <summary>
		/// arrange_withtextwrapping_centercenter is present in 32x32gray, so this run has all nine
		/// wrapping positions, unlike 16x16gray.
		/// </summary>
		public const string ArrangeWithtextwrappingCentercenter32x32gray = "arrange_withtextwrapping_centercenter_32x32gray";
		public const string ArrangeWithtextwrappingCenterleft32x32gray = "arrange_withtextwrapping_centerleft_32x32gray";
		public const string ArrangeWithtextwrappingCenterright32x32gray = "arrange_withtextwrapping_centerright_32x32gray";
		public const string ArrangeWithtextwrappingTopcenter32x32gray = "arrange_withtextwrapping_topcenter_32x32gray";
		public const string ArrangeWithtextwrappingTopleft32x32gray = "arrange_withtextwrapping_topleft_32x32gray";
		public const string ArrangeWithtextwrappingTopright32x32gray = "arrange_withtextwrapping_topright_32x32gray";
		public const string SchedulingWorkweekview32x32gray = "scheduling_workweekview_32x32gray";
		public const string ArrangeWraptext32x32gray = "arrange_wraptext_32x32gray";
		public const string ZoomZoom32x32gray = "zoom_zoom_32x32gray";
		public const string ZoomZoom10032x32gray = "zoom_zoom100_32x32gray";
		public const string ZoomZoom232x32gray = "zoom_zoom2_32x32gray";
		public const string ZoomZoomin32x32gray = "zoom_zoomin_32x32gray";
		/// <summary>
		/// Last constant of the class and of the 32x32gray run.
		/// </summary>
		public const string ZoomZoomout32x32gray = "zoom_zoomout_32x32gray";
	}
	#endregion
}
