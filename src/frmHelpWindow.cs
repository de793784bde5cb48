/*
 * Shows help text in a read-only text box that fills the window, chosen by a number passed to the
 * constructor. The constructor builds the controls, then asks HelpText for the string and shows
 * it. HelpText is a single switch over fixed strings, where stacked case labels give several
 * numbers one shared text. Any unlisted number gets a fallback line instead of an error. Escape
 * closes the window.
 */
using System;
using System.Windows.Forms;

namespace PRIRAVEL
{
	// Help window of the project sheet (frmPreJect). Each help icon there opens it with its own
	// number, and the text is the same as that icon's hover tip.
	public class frmHelpWindow : Form
	{
		private System.Windows.Forms.RichTextBox rtbHelp;

		/// <summary>
		/// InitializeComponent must run first because it creates rtbHelp; setting Text before it
		/// would hit a null field.
		/// </summary>
		public frmHelpWindow(int HelpNo)
		{
			InitializeComponent();
			rtbHelp.Text = HelpText(HelpNo);
		}
		// 106 and 110 have no icon with a tip, and the tips of 301, 302 and 403 are empty.
		private static string HelpText(int HelpNo)
		{
			// Each text is built from string literals joined with +, and the \r\n pairs become
			// line breaks in the RichTextBox.
			switch (HelpNo)
			{
				// Covers the input field and its three inspiration sources, numbered 1 to 3 inside
				// the text.
				case 100:
					return "Input is any type of thoughts, suggestions, injunctions, or inspirations that appears the working with a challenge.\r\n" +
					"Often it's not only one input that appears in a given situation, and all will be listed here.\r\n" +
					"Input appears by three different inspirations sources: \r\n" +
					"1. Just by knowing, experiencing, or feeling for also called 'everyday creativity'\r\n" +
					"2. by using different creativity techniques for getting inspiration also called 'Applied Creativity' and \r\n" +
					"3. by acting, testing (experimenting), and doing with yourselves, the situation or the stage, also called \r\n" +
					"'Beyond Creativity'. It is not important if input is misunderstood - the importance lies in how the \r\n" +
					"misunderstanding is used (next step).";
				// Stacked labels make 101 and 202 return the same string, so editing it changes
				// both help windows.
				case 101: case 202:
					return "The description is the elaboration of the input, the idea, the concept, and the design, and can be typed and modified continuously.\r\n" +
					"The description should continuously be modified and changed in relation to acquired new knowledge through the various steps.\r\n" +
					"Likewise, if completely new views arise during the work with description, the idea, the concept, or the design be copied\r\n" +
					"and continued with two or three parallels - but  different title and different descriptions and even originality.";
				// Explains the colour codes GREEN, BLUE and RED; 102 and 203 share it.
				case 102: case 203:
					return "The Color box is based on the Boston Matrix as a portfolio model for communicating a given idea's practicability,\r\n" +
					"there the use of color codes for each idea provides the team members with a common language of the perceived\r\n" +
					"relationship of the idea to feasibility.\r\n" +
					"GREEN refers to an idea or a concept that is considered to be immediately feasible and also ordinary\r\n" +
					"BLUE also refers to an idea or a concept that is considered to be immediately feasible but also being original often even with patent potential\r\n" +
					"RED refer to an idea or a concept that is considered to be Not immediately feasible but still - if it becomes feasible also is original.\r\n" +
					"Ideas or concepts being ordinary and at the same time not feasible is not considered in the portfolio model,\r\n" +
					"ast doesn't make sense. C-box creates a language between the team members regarding the practical ideas by eliminating\r\n" +
					"the possibility of sorting, adding, and voting on favorites. Thus assessments and decision-making processes can be postponed.";
				// The most widely shared text: four numbers (103, 206, 305, 410) all return this
				// picture help.
				case 103: case 206: case 305: case 410:
					return "Often an idea and a concept advantageously can be supplemented with a picture, illustration, or/and drawing.\r\n" +
					"Several pictures and images can be supplemented with the idea (listed). The form has to be any picture\r\n" +
					"formate such as png, jpg etc.";
				// Link help shared by three numbers. The text mentions a + button for adding a
				// link.
				case 104: case 207: case 308:
					return "Links from the internet can be added with descriptions and connections by pressing the + bottom and inserting the link,\r\n" +
					"advantageously with a descriptive name. Often this link has to be used by others who have to understand or take over.";
				// Contributor field help for 105, 208 and 309.
				case 105: case 208: case 309:
					return "This field shows who has added something to the input. Hereby it is possible to go back and\r\n" +
					"ask for something unclear, follow up upon something interesting and ensure all are involved.";
				// Help for 107 on choosing a creativity technique for an input.
				case 107:
					return "For getting ideas different techniques are used to get inspiration, use each other's inspiration,\r\n" +
					"and break the existing pattern. The used technichnique is placed on the input by clicking on the\r\n" +
					"techniques, and now this techniques is moved to the 'Creative Techniques to be used field ready for use.'";
				// Help for 109 on classes; it appears under this one number only.
				case 109:
					return "Classes are common denominators. Common by technology, market- or segment, company, person, interest, etc. \r\n" +
					"The main use is to register the platform it's based on, and by a list of all those with the same platform\r\n" +
					"new pattern accords, Triz can be used for finding principles, area for patent search appears, etc.\r\n" +
					"Classes can be defined free - and can also relate to other things e.g. in a specific area there it\r\n" +
					"is expected one person has an interest and by making this registration this person (or department) can\r\n" +
					"receive all the listed input for this class. By typing list all created classes is listed and can be sorted.";
				// 200 and 409 share the idea text. 300 has a similar but separate literal, so a
				// wording change is not carried over between them.
				case 200: case 409:
					return "An idea is a conceptualized thought (input), something that provides opportunities.\r\n" +
					"Can be directly after the inspiration and input, can be through the input description, after knowledge search etc.\r\n" +
					"An idea might not describe the direction to work on, the potential, or a clear picture of where it should end\r\n" +
					"- an idea is just a conception of what exists in our mind as a result of mental understanding, awareness,\r\n" +
					"or suggestion as to a possible course of activity.";
				// Help for 201; its text names F8 as the step to the Design level.
				case 201:
					return "If a concept is added more knowledge, has shown a potential and advantages, as well as disadvantages, appears,\r\n" +
					"it is ready to move to the next step (done by press F8 - and hereby all information is copied to Design level).\r\n" +
					"If or then an idea is transformed into a Concept this well accor here as a green box. A concept can result in\r\n" +
					"several designs depending on the understanding as well as its not all ideas there become a concept.";
				// 204 and 303 share the responsible-person text, which names F10 for copying and
				// F4 for the filter.
				case 204: case 303:
					return "Responsible is a person who sees the opportunity and potential in an idea, who captures the sense by working on and with the idea.\r\n" +
					"In teamwork there, two people see the potential, but in different ways, copy the idea (F10) and two different as responsible,\r\n" +
					"two different directions for further work. To move an idea from the Idea level to the concept level there has to be responsible\r\n" +
					"- without a responsible for the idea no matter how good and unique it is, can not go to the next step! Will not die or be deleted,\r\n" +
					"but not moved to next level. The Filter (F4) is used to filter based on responsible.";
				// Document upload help for 204's neighbour numbers 205 and 304.
				case 205: case 304:
					return "Documents such as articles, brochures, descriptions can be uploaded for further information,\r\n" +
					"also to insure less informations directly in Priravel.";
				// Help for 209, the list of experts added to concepts.
				case 209:
					return "All experts added to concepts can be seen as a listed, and e.g. by sort after expert all concepts\r\n" +
					"to ensure one expert is confronted with all the different questions from the different concepts\r\n" +
					"at the same time (usual an overlay).";
				// Help for 210 on the related inputs shown for pattern recognition.
				case 210:
					return "In the Input sheet Input was related to several ideas (sometimes). In this window in the Idea Sheet all\r\n" +
					"these related Inputs are shown for pattern recognition: Are there some issues to consider, some overlooked\r\n" +
					"areas, or some pitfalls not yet described. This listet form is just for information, to discover\r\n" +
					"pattern and NOT to create a common, general description of an idea.";
				// Help for 300, kept as its own string even though much of its wording matches the
				// 200/409 text.
				case 300:
					return "A concept might still be abstract but it should be a conceptualized thought (idea), something that provides opportunities.\r\n" +
					"Can be directly after the inspiration and input, can be through the input description, after knowledge search, etc. \r\n" +
					"An idea might not describe the direction to work on, the potential, or a clear picture of where it should end -\r\n" +
					"an idea is just a conception of what exists in our mind as a result of mental understanding, awareness, or \r\n" +
					"suggestion as to a possible course of activity.";
				// Benefits help shared by 306 and 405, giving one line per colour (green, blue,
				// red).
				case 306: case 405:
					return "Can also relate to gains, novelty, selling points, economy, etc. If its a green idea the rationale should be clear,\r\n" +
					"if its a blue ide the potential should appear and for red ideas there should be a set up of the vision.";
				// Paired with the text above: 307 and 406 share the barriers help, with the same
				// per-colour structure.
				case 307: case 406:
					return "Can also relate to pains, issues to overcome, economy. If it's a green idea barrier to realization should be clear,\r\n" +
					"if it's a blue idea obsrules for differentiation should appear and for red ideas paradox for schisms should be clear.";
				// Help for 310 on the strategic portfolio, walking through priority areas A to E.
				case 310:
					return "SIP - Strategic Idea Portfolio follow a model inspired by GE McKinney Matrix to measure the industry attractiveness and competitive strength.\r\n" +
					"SIP is used to compare practicable with strategic potential. SIP is a strategic tool for creating an overview partly for each idea and partly\r\n" +
					"for the overall idea mass, to create an image of ideas/concepts suitable for investment in time and energy, selective investment in time and\r\n" +
					"energy, or limited investment in time and energy. The best position is to get a high potential with a huge differentiation, and therefore the\r\n" +
					"upper right corner (A) contains the highest strategic potential. The blue upper blue corner is the second-highest priority (B), the middle\r\n" +
					"area on the right area (red) is the third-highest potential area (C), the upper left (green) corner is the 4. priority (D),\r\n" +
					"the middle square (blue middle) is E, etc.";
				// Help for 311 on finding similar areas elsewhere as inspiration.
				case 311:
					return "Where do we see similar areas that might even have found a solution? Can be in the same branch but can also be in branches.\r\n" +
					"Can also be completely different such as from bionic, movies, science fiction, or context. This inspiration is to be match\r\n" +
					"knowledge from the area (maybe personified with an expert) to blend with challenge and the concept.";
				// Help for 312 on techniques that are saved and ready to use.
				case 312:
					return "After choosing a technique from the list of techniques the there are now saved in this sheet, ready to use.\r\n" +
					"It wil be shown in this windows for all inputs, easy to connect to an idea.";
				// 313 and 404 share the text saying this field must be filled before the next
				// step.
				case 313: case 404:
					return "This is only to be fulfilled if the concept is to be moved to the next step (Design)\r\n" +
					"- and it has to be fulfilled for moving to next step (F8). There have to be an responsible.";
				// Help for 314 on the list of persons to involve, added with the (+) button.
				case 314:
					return "List of persons (or situations) to involve in strengthening the concept, to use for blending or to clear uncertainty.\r\n" +
					"By pressing (+) a new empty sheet accor and the expert can be added with all the know informations,\r\n" +
					"easy for a new person to take over.";
				// Help for 401, the short definition of design.
				case 401:
					return "Design is to prepare the preliminary sketch or the plans for a work\r\n" +
					"to be executed to plan the form and structure for a project.";
				// Help for 402 on the name given to the new concept.
				case 402:
					return "Often - but not always, working with an idea, a concept in the team\r\n" +
					"ersolte in a name between the members. What is the name for this new concet?";
				// The first of five texts (407, 408, 411, 412, 413) that open with the same
				// sentence. Each is a separate literal, so a change to that opening must be
				// repeated in all five.
				case 407:
					return "Henry Mintzberg argued a way to think strategic possibilities beyond powers and problems in more depth defined as 5 Ps of Strategy\r\n" +
					"– five different definitions of or approaches to developing a strategy for future work.. The plan should describe how the 'next step'\r\n" +
					"is to be carried out. For a green concept, this should be an action plan, for a blue concept this should be an operational plan and\r\n" +
					"for a red concept this should be a scenario of action.";
				// The ploys text for 408, with one definition per colour.
				case 408:
					return "Henry Mintzberg argued a way to think strategic possibilities beyond powers and problems in more depth defined as 5 Ps of Strategy\r\n" +
					"– five different definitions of or approaches to developing a strategy for future work.. Ploys stand for tricks, tips, mad pranks,\r\n" +
					"cunning, maneuvers, and effects, that are necessary to gain the foothold. If it is a green concept this should be the definition\r\n" +
					"of the operational potential, if it is a blu concept it should be a definition of the penetration tactics (e.g. disruptions)\r\n" +
					"and if it is a red concept it should be the definition of the deviation strategy.";
				// The pattern text for 411, again split by colour.
				case 411:
					return "Henry Mintzberg argued a way to think strategic possibilities beyond powers and problems in more depth defined as 5 Ps of Strategy\r\n" +
					"– five different definitions of or approaches to developing a strategy for future work. The new pattern after completing the plan\r\n" +
					"and ploys regarding how the company or organization is considered as an organization. For green ideas this is the retrospective\r\n" +
					"approach, for blue concepts, this is the learning internal by change and for red concepts this is the resulting change of scene.";
				// The position text for 412.
				case 412:
					return "Henry Mintzberg argued a way to think strategic possibilities beyond powers and problems in more depth defined as 5 Ps of Strategy\r\n" +
					"– five different definitions of or approaches to developing a strategy for future work. Position describes the position the\r\n" +
					"concept has in relation to the surroundings and the customers in general. For green concepts, this relates to the incremental ordinary,\r\n" +
					"for blue concepts the transcending originality, and for red ideas the pragmatic breach.";
				// The perspective text for 413, the last of the five.
				case 413:
					return "Henry Mintzberg argued a way to think strategic possibilities beyond powers and problems in more depth defined as 5 Ps of Strategy\r\n" +
					"– five different definitions of or approaches to developing a strategy for future work.. Perspective describes the strategic\r\n" +
					"approach related to the possibilities in relation to the market and environment. For green concept, this is defined by the\r\n" +
					"future prospect for evolution, for blue concepts the future prospects in the hidden powers and for red ideas the future prospects in revolution.";
				// Reached by every number without a case, so a new help icon shows this line until
				// a case is added.
				default:
					return "No help available for this field.";
			}
		}
		/// <summary>
		/// Only Escape is handled. KeyPreview, set in InitializeComponent, lets the form get the
		/// key even while the text box has focus.
		/// </summary>
		private void frmHelpWindow_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == System.Windows.Forms.Keys.Escape)
			{
				// Disposing closes the window and frees its controls.
				this.Dispose();
			}
		}
		#region Windows Form Designer generated code
		/// <summary>
		/// The text box is docked to fill a resizable 900×180 tool window and is read-only, so the
		/// help can be scrolled and copied but not edited.
		/// </summary>
		private void InitializeComponent()
		{
			this.rtbHelp = new System.Windows.Forms.RichTextBox();
			this.SuspendLayout();
			// 
			// rtbHelp
			// 
			this.rtbHelp.BackColor = System.Drawing.SystemColors.Window;
			this.rtbHelp.Dock = System.Windows.Forms.DockStyle.Fill;
			this.rtbHelp.Name = "rtbHelp";
			this.rtbHelp.ReadOnly = true;
			this.rtbHelp.TabIndex = 0;
			this.rtbHelp.Text = "";
			// 
			// frmHelpWindow
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(900, 180);
			this.Controls.Add(this.rtbHelp);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
			this.KeyPreview = true;
			this.Name = "frmHelpWindow";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Help";
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmHelpWindow_KeyDown);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
