/*
 * Supplies the frmPreJect form's help tips, close buttons, step navigation and picture viewing.
 * The picture-box icons have MouseHover handlers that build a text, create a new ToolTip, store it
 * in the shared field tt and show it. Their MouseLeave handlers dispose whatever tt holds, so the
 * tip on screen always belongs to the latest hover. The Tab3 and Tab4 buttons first run an update
 * routine and then change the selected page of tabSteps. Double-clicking the Tab4 picture or its
 * list downloads the blob named by the selected list item into the temp folder and opens it in a
 * modeless frmShowPicture. Dispose releases the designer's components container before the base
 * form.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Azure.Storage.Blobs;

namespace PRIRAVEL
{
    public partial class frmPreJect : Form
    {
        /// <summary>
        /// Hover and leave handlers are paired only by the control they serve. Each pair works
        /// because both touch the one field tt. A leave handler does not know which icon's tip is
        /// open.
        /// </summary>
        private void pictureBox17_MouseHover(object sender, EventArgs e)
        {
            // Help text for the idea field. It is shown verbatim, including line breaks.
            string txtToolTip = "An idea is a conceptualized thought (input), something that provides opportunities." + "\r\n" +
                "Can be directly after the inspiration and input, can be through the input description, after knowledge search etc." + "\r\n" +
                "An idea might not describe the direction to work on, the potential, or a clear picture of where it should end" + "\r\n" +
                "- an idea is just a conception of what exists in our mind as a result of mental understanding, awareness,"
                + "\r\n" + "or suggestion as to a possible course of activity.";
            // A new ToolTip is created on every hover and stored in the single field tt. The
            // matching MouseLeave handler disposes whatever tt holds at that moment, which removes
            // the tip from the screen.
            tt = new ToolTip();
            // All hover tips share one pattern. The tip opens 20 pixels below the icon's top-left
            // corner, so it does not cover the icon, and it stays up to 60000 ms, which is 60
            // seconds, unless MouseLeave disposes it first. "\r\n" breaks the text into lines,
            // because a ToolTip does not wrap long strings by itself.
            tt.Show(txtToolTip, pictureBox17, 0, 20, 60000);
        }
        /// <summary>
        /// The description tip. MouseLeave on the previous icon runs before this hover, so when the
        /// pointer moves from icon to icon, only the newest ToolTip is held in tt.
        /// </summary>
        private void pictureBox16_MouseHover(object sender, EventArgs e)
        {
            // Every operand of this + chain is a string literal. The compiler joins them into one
            // constant, so the text is not rebuilt piece by piece on each hover.
            string txtToolTip = "The description is the elaboration of the input, the idea, the concept, and the design, and can be typed and modified continuously." + "\r\n" +
                "The description should continuously be modified and changed in relation to acquired new knowledge through the various steps." + "\r\n" +
                "Likewise, if completely new views arise during the work with description, the idea, the concept, or the design be copied"
                + "\r\n" + "and continued with two or three parallels - but  different title and different descriptions and even originality.";
            // Because a fresh ToolTip is made on each hover, any extra setting such as a delay or
            // balloon style would have to be applied here to the new instance, not once for the
            // form.
            tt = new ToolTip();
            // The offsets 0 and 20 are measured from pictureBox16's client area, not from the
            // form. The tip therefore follows the icon if the layout moves it.
            tt.Show(txtToolTip, pictureBox16, 0, 20, 60000);
        }
        /// <summary>
        /// The same picture tip text, with the same line breaks, appears in the pictureBox26 and
        /// pictureBox24 hover handlers. Edit all three together.
        /// </summary>
        private void pictureBox12_MouseHover(object sender, EventArgs e)
        {
            string txtToolTip = "Often an idea and a concept advantageously can be supplemented with a picture, illustration, or/and drawing." + "\r\n" +
                "Several pictures and images can be supplemented with the idea (listed). The form has to be any picture"
                + "\r\n" + "formate such as png, jpg etc.";
            tt = new ToolTip();
            tt.Show(txtToolTip, pictureBox12, 0, 20, 60000);
        }
        /// <summary>
        /// The colour tip. Its strings run to nine lines, joined by eight "\r\n" breaks.
        /// </summary>
        private void pictureBox11_MouseHover(object sender, EventArgs e)
        {
            // Explains the GREEN, BLUE and RED colour codes the users assign to ideas. Keep the
            // wording in line with the other colour-based tips on this form.
            string txtToolTip = "The Color box is based on the Boston Matrix as a portfolio model for communicating a given idea's practicability," + "\r\n" +
                "there the use of color codes for each idea provides the team members with a common language of the perceived" + "\r\n" +
                "relationship of the idea to feasibility." + "\r\n" +
                "GREEN refers to an idea or a concept that is considered to be immediately feasible and also ordinary" + "\r\n" +
                "BLUE also refers to an idea or a concept that is considered to be immediately feasible but also being original often even with patent potential" + "\r\n" +
                "RED refer to an idea or a concept that is considered to be Not immediately feasible but still - if it becomes feasible also is original." + "\r\n" +
                "Ideas or concepts being ordinary and at the same time not feasible is not considered in the portfolio model," + "\r\n" +
                "ast doesn't make sense. C-box creates a language between the team members regarding the practical ideas by eliminating" + "\r\n" +
                "the possibility of sorting, adding, and voting on favorites. Thus assessments and decision-making processes can be postponed.";
            // The 60000 ms duration leaves time to read all nine lines. Leaving the icon still
            // closes the tip at once through pictureBox11_MouseLeave.
            tt = new ToolTip();
            tt.Show(txtToolTip, pictureBox11, 0, 20, 60000);
        }
        /// <summary>
        /// The same documents text is shown by pictureBox3_MouseHover on another icon.
        /// </summary>
        private void pictureBox2_MouseHover(object sender, EventArgs e)
        {
            string txtToolTip = "Documents such as articles, brochures, descriptions can be uploaded for further information," + "\r\n" +
                "also to insure less informations directly in Priravel.";
            tt = new ToolTip();
            tt.Show(txtToolTip, pictureBox2, 0, 20, 60000);
        }
        private void pictureBox9_MouseHover(object sender, EventArgs e)
        {
            // The same text is repeated in pictureBox25_MouseHover. Edit both when the wording
            // changes.
            string txtToolTip = "Responsible is a person who sees the opportunity and potential in an idea, who captures the sense by working on and with the idea." + "\r\n" +
                "In teamwork there, two people see the potential, but in different ways, copy the idea (F10) and two different as responsible," + "\r\n" +
                "two different directions for further work. To move an idea from the Idea level to the concept level there has to be responsible" + "\r\n" +
                "- without a responsible for the idea no matter how good and unique it is, can not go to the next step! Will not die or be deleted," + "\r\n" +
                "but not moved to next level. The Filter (F4) is used to filter based on responsible.";
            // Assigning tt here replaces the reference, so pictureBox9_MouseLeave disposes this
            // tip and not an earlier one.
            tt = new ToolTip();
            tt.Show(txtToolTip, pictureBox9, 0, 20, 60000);
        }
        /// <summary>
        /// The same links text is shown by pictureBox21_MouseHover.
        /// </summary>
        private void pictureBox20_MouseHover(object sender, EventArgs e)
        {
            string txtToolTip = "Links from the internet can be added with descriptions and connections by pressing the + bottom and inserting the link," + "\r\n" +
                "advantageously with a descriptive name. Often this link has to be used by others who have to understand or take over.";
            tt = new ToolTip();
            tt.Show(txtToolTip, pictureBox20, 0, 20, 60000);
        }
        /// <summary>
        /// The same contributor text is shown by pictureBox28_MouseHover.
        /// </summary>
        private void pictureBox14_MouseHover(object sender, EventArgs e)
        {
            string txtToolTip = "This field shows who has added something to the input. Hereby it is possible to go back and" + "\r\n" +
                "ask for something unclear, follow up upon something interesting and ensure all are involved.";
            tt = new ToolTip();
            tt.Show(txtToolTip, pictureBox14, 0, 20, 60000);
        }

        private void pictureBx13_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// No other handler in this form shows this related-inputs text, so it can be changed on
        /// its own.
        /// </summary>
        private void pictureBox15_MouseHover(object sender, EventArgs e)
        {
            string txtToolTip = "In the Input sheet Input was related to several ideas (sometimes). In this window in the Idea Sheet all" + "\r\n" +
                "these related Inputs are shown for pattern recognition: Are there some issues to consider, some overlooked" + "\r\n" +
                "areas, or some pitfalls not yet described. This listet form is just for information, to discover" + "\r\n" +
                "pattern and NOT to create a common, general description of an idea.";
            // Like the other hover handlers, this one keeps no reference of its own. The tip can
            // only be closed through tt, by the timeout, or by the library.
            tt = new ToolTip();
            tt.Show(txtToolTip, pictureBox15, 0, 20, 60000);
        }
        /// <summary>
        /// Pairs with pictureBox17_MouseHover. Each icon needs both a hover and a leave handler,
        /// otherwise its tip remains for the full 60 seconds.
        /// </summary>
        private void pictureBox17_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                // The try/catch covers a leave that arrives before any hover has assigned tt: with
                // tt still null, Dispose throws a NullReferenceException. Every MouseLeave handler
                // in this form has the same shape and relies on this.
                tt.Dispose();
            }
            catch { }
        }
        /// <summary>
        /// After Dispose, tt still refers to the disposed ToolTip until the next hover assigns a
        /// new one. No handler here sets it back to null.
        /// </summary>
        private void pictureBox16_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                // The description tip's leave handler has the same body as every other leave
                // handler. Any of them would close whichever tip is current.
                tt.Dispose();
            }
            catch { }
        }
        /// <summary>
        /// Since tt is never reset to null, the null case handled by the catch can only occur
        /// before the first hover of the form's lifetime.
        /// </summary>
        private void pictureBox11_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                // The empty catch takes every exception type, not only the null case. Any other
                // failure while disposing also passes without a message.
                tt.Dispose();
            }
            catch { }
        }
        /// <summary>
        /// Pairs with pictureBox9_MouseHover. pictureBox25, which shows the same text, has its own
        /// leave handler further down.
        /// </summary>
        private void pictureBox9_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                tt.Dispose();
            }
            catch { }
        }
        /// <summary>
        /// Pairs with pictureBox2_MouseHover, the documents tip on the first group of icons.
        /// </summary>
        private void pictureBox2_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                tt.Dispose();
            }
            catch { }
        }
        /// <summary>
        /// Pairs with pictureBox20_MouseHover, the links tip.
        /// </summary>
        private void pictureBox20_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                tt.Dispose();
            }
            catch { }
        }
        /// <summary>
        /// Pairs with pictureBox12_MouseHover, the pictures tip.
        /// </summary>
        private void pictureBox12_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                tt.Dispose();
            }
            catch { }
        }
        /// <summary>
        /// Pairs with pictureBox14_MouseHover, the contributor tip.
        /// </summary>
        private void pictureBox14_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                tt.Dispose();
            }
            catch { }
        }
        /// <summary>
        /// Pairs with pictureBox15_MouseHover. The leave handler for pictureBox19 sits at the end,
        /// after its hover handler.
        /// </summary>
        private void pictureBox15_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                tt.Dispose();
            }
            catch { }
        }
        /// <summary>
        /// Close raises FormClosing, which saves the edits of all tabs, and FormClosed, then
        /// releases the form. Code that runs after this call must not touch the form's controls.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            // Close on a form shown with Show disposes it afterwards. On a form shown with
            // ShowDialog it only hides it, and the caller disposes it.
            Close();
        }
        private void button5_Click(object sender, EventArgs e)
        {
            // A FormClosing handler that sets e.Cancel keeps the form open. This call can
            // therefore return with the form still on screen.
            Close();
        }
        private void button6_Click(object sender, EventArgs e)
        {
            // Four buttons share this identical body. Each handler can be changed without
            // affecting the others.
            Close();
        }
        private void button7_Click(object sender, EventArgs e)
        {
            // Close returns normally, so any statement added after it in this handler still runs.
            Close();
        }

        /// <summary>
        /// Saves the current tab's fields before switching. Changing SelectedIndex first would move
        /// the user while unsaved edits are still only in the controls.
        /// </summary>
        private void cmdAddInformationTab3_Click(object sender, EventArgs e)
        {
            // UpdateInformationTab3 runs to completion before the page changes. If it throws,
            // nothing here catches it, the exception leaves the handler, and SelectedIndex is not
            // changed.
            UpdateInformationTab3();
            // Index 1 is the second tab page of tabSteps.
            tabSteps.SelectedIndex = 1;
        }

        /// <summary>
        /// Same order as the Tab3 handler: update first, then move to the next step.
        /// </summary>
        private void cmdAddInformationTab4_Click(object sender, EventArgs e)
        {
            // The same throw rule as Tab3 applies: a failing UpdateInformationTab4 stops the
            // handler before the move to the third page.
            UpdateInformationTab4();
            // Index 2 is the third tab page of tabSteps.
            tabSteps.SelectedIndex = 2;
        }

        /// <summary>
        /// Both the picture box and the list box double-click run this same download-and-show
        /// sequence, keyed on the list box's selected item. A double-click on the picture therefore
        /// opens whatever name is selected in lbPicturesTab4, not something read from the picture
        /// itself. Keep the two handlers in step if either one changes.
        /// </summary>
        private void pictureBox1Tab4_DoubleClick(object sender, System.EventArgs e)
        {
            // Everything runs on the UI thread. DownloadTo blocks until the whole blob is written,
            // so the form neither repaints nor responds to input during a large download.
            try
            {
                // The next section use the name in "listboxTab4"
                string blobName = lbPicturesTab4.GetItemText(this.lbPicturesTab4.SelectedItem);

                // The third argument is the blob name, taken exactly as the list box shows it. The
                // list text must match the stored blob name character for character, or the
                // download throws and is caught below.
                BlobClient blobClient = new BlobClient(Properties.Settings.Default.BlobConnectionString, "aubilleder", blobName);

                // The int 4 is promoted to a string by the concatenation. A list entry
                // "sketch.png" becomes "4_sketch.png", so pictures opened from this tab stay apart
                // from same-named files saved with another prefix.
                string fileName = 4 + "_" + blobName;
                // The local copy goes into the user's temp folder. Opening the same picture twice
                // reuses the same path.
                fileName = System.IO.Path.Combine(System.IO.Path.GetTempPath(), fileName);
                // The file has to be fully written before the viewer is built on the next line,
                // because the viewer only receives the path. If the download fails, control jumps
                // to the catch and no viewer is created. When the file already exists at this
                // path, DownloadTo(string) replaces its contents.
                blobClient.DownloadTo(fileName); // download
                // frmShowPicture receives only the local path, such as the temp folder plus
                // "4_sketch.png". Nothing in this handler deletes that file after the viewer
                // opens.
                frmShowPicture PictureShow = new frmShowPicture(fileName);

                // Passing this form as owner keeps the viewer above it and ties the viewer's
                // lifetime to the form. It is modeless, so several pictures can be open at once.
                PictureShow.Show(this);
            }
            catch (Exception ex)
            {
                // Any failure in the lookup, the download or the viewer construction ends here,
                // and its message is shown.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Same sequence as the picture double-click above. See the notes there on naming, the temp
        /// path and ordering.
        /// </summary>
        private void lbPicturesTab4_DoubleClick(object sender, System.EventArgs e)
        {
            // This handler fires on the list box itself. A double-click on empty space below the
            // items therefore still runs the sequence with whichever item is currently selected.
            try
            {
                // The next section use the name in "listboxTab4"
                string blobName = lbPicturesTab4.GetItemText(this.lbPicturesTab4.SelectedItem);

                // The connection string comes from application settings, but the container name
                // "aubilleder" is fixed here and in the picture handler. A different container
                // needs both lines changed.
                BlobClient blobClient = new BlobClient(Properties.Settings.Default.BlobConnectionString, "aubilleder", blobName);

                // Gives "4_" plus the list text, placed in the temp folder on the next line.
                string fileName = 4 + "_" + blobName;
                // A list text containing a directory separator, such as "a/b.png", gives
                // "4_a/b.png" under the temp folder. If that subfolder does not exist, writing the
                // file throws and the catch shows the message.
                fileName = System.IO.Path.Combine(System.IO.Path.GetTempPath(), fileName);
                // Must finish before frmShowPicture is constructed with the path.
                blobClient.DownloadTo(fileName); // download
                // The viewer is built only after DownloadTo has returned, so the file at fileName
                // is complete when the viewer gets it.
                frmShowPicture PictureShow = new frmShowPicture(fileName);

                // Show(this) returns at once, so this handler ends while the viewer stays open.
                PictureShow.Show(this);
            }
            catch (Exception ex)
            {
                // Only the message text is shown. The exception type and stack trace are not
                // displayed or kept anywhere.
                MessageBox.Show(ex.Message);
            }
        }

        private void pictureBox30_MouseHover(object sender, EventArgs e)
        {
            // Help text for the concept field. It is shown while the pointer rests on
            // pictureBox30.
            string txtToolTip = "A concept might still be abstract but it should be a conceptualized thought (idea), something that provides opportunities." + "\r\n" +
                "Can be directly after the inspiration and input, can be through the input description, after knowledge search, etc. " + "\r\n" +
                "An idea might not describe the direction to work on, the potential, or a clear picture of where it should end -" + "\r\n"
                + "an idea is just a conception of what exists in our mind as a result of mental understanding, awareness, or " + "\r\n" + "suggestion as to a possible course of activity.";
            // The concept tip opens with its own first sentence, but its remaining lines match the
            // idea tip of pictureBox17 and pictureBox19.
            tt = new ToolTip();
            tt.Show(txtToolTip, pictureBox30, 0, 20, 60000);
        }
        private void pictureBox22_MouseHover(object sender, EventArgs e)
        {
            string txtToolTip = "";
            // Every hover replaces tt the same way, whatever text is passed to Show.
            tt = new ToolTip();
            tt.Show(txtToolTip, pictureBox22, 0, 20, 60000);
        }
        private void pictureBox29_MouseHover(object sender, EventArgs e)
        {
            string txtToolTip = "";
            // pictureBox29 follows the same pattern, and pictureBox29_MouseLeave closes what is
            // created here.
            tt = new ToolTip();
            tt.Show(txtToolTip, pictureBox29, 0, 20, 60000);
        }
        /// <summary>
        /// Shares its text with pictureBox9. Its leave partner is pictureBox25_MouseLeave.
        /// </summary>
        private void pictureBox25_MouseHover(object sender, EventArgs e)
        {
            string txtToolTip = "Responsible is a person who sees the opportunity and potential in an idea, who captures the sense by working on and with the idea." + "\r\n" +
                "In teamwork there, two people see the potential, but in different ways, copy the idea (F10) and two different as responsible," + "\r\n" +
                "two different directions for further work. To move an idea from the Idea level to the concept level there has to be responsible" + "\r\n" +
                "- without a responsible for the idea no matter how good and unique it is, can not go to the next step! Will not die or be deleted," + "\r\n" +
                "but not moved to next level. The Filter (F4) is used to filter based on responsible.";
            tt = new ToolTip();
            tt.Show(txtToolTip, pictureBox25, 0, 20, 60000);
        }
        /// <summary>
        /// The same text is shown by pictureBox6_MouseHover. The two sources differ only in spacing
        /// around a + sign, which does not change the string.
        /// </summary>
        private void pictureBox5_MouseHover(object sender, EventArgs e)
        {
            string txtToolTip = "This is only to be fulfilled if the concept is to be moved to the next step (Design)" + "\r\n" +
                "- and it has to be fulfilled for moving to next step (F8). There have to be an responsible.";
            tt = new ToolTip();
            tt.Show(txtToolTip, pictureBox5, 0, 20, 60000);
        }
        /// <summary>
        /// Repeats the documents text of pictureBox2_MouseHover for a second icon.
        /// </summary>
        private void pictureBox3_MouseHover(object sender, EventArgs e)
        {
            string txtToolTip = "Documents such as articles, brochures, descriptions can be uploaded for further information," + "\r\n" +
                "also to insure less informations directly in Priravel.";
            tt = new ToolTip();
            tt.Show(txtToolTip, pictureBox3, 0, 20, 60000);
        }
        /// <summary>
        /// Repeats the links text of pictureBox20_MouseHover.
        /// </summary>
        private void pictureBox21_MouseHover(object sender, EventArgs e)
        {
            string txtToolTip = "Links from the internet can be added with descriptions and connections by pressing the + bottom and inserting the link," + "\r\n" +
                "advantageously with a descriptive name. Often this link has to be used by others who have to understand or take over.";
            tt = new ToolTip();
            tt.Show(txtToolTip, pictureBox21, 0, 20, 60000);
        }
        private void pictureBox1_MouseHover(object sender, EventArgs e)
        {
            // Tip for the SIP matrix. The letters A to E used here also appear in the pictureBox40
            // tip.
            string txtToolTip = "SIP - Strategic Idea Portfolio follow a model inspired by GE McKinney Matrix to measure the industry attractiveness and competitive strength." + "\r\n" +
                "SIP is used to compare practicable with strategic potential. SIP is a strategic tool for creating an overview partly for each idea and partly" + "\r\n" +
                "for the overall idea mass, to create an image of ideas/concepts suitable for investment in time and energy, selective investment in time and" + "\r\n" +
                "energy, or limited investment in time and energy. The best position is to get a high potential with a huge differentiation, and therefore the" + "\r\n" +
                "upper right corner (A) contains the highest strategic potential. The blue upper blue corner is the second-highest priority (B), the middle" + "\r\n" +
                "area on the right area (red) is the third-highest potential area (C), the upper left (green) corner is the 4. priority (D)," + "\r\n" +
                "the middle square (blue middle) is E, etc.";
            // This tip spans seven lines. The A to E letters in it should stay consistent with the
            // pictureBox40 tip.
            tt = new ToolTip();
            tt.Show(txtToolTip, pictureBox1, 0, 20, 60000);
        }
        /// <summary>
        /// Repeats the contributor text of pictureBox14_MouseHover.
        /// </summary>
        private void pictureBox28_MouseHover(object sender, EventArgs e)
        {
            string txtToolTip = "This field shows who has added something to the input. Hereby it is possible to go back and" + "\r\n" +
                "ask for something unclear, follow up upon something interesting and ensure all are involved.";
            tt = new ToolTip();
            tt.Show(txtToolTip, pictureBox28, 0, 20, 60000);
        }
        /// <summary>
        /// One of the three handlers with the shared pictures text, together with pictureBox12 and
        /// pictureBox24.
        /// </summary>
        private void pictureBox26_MouseHover(object sender, EventArgs e)
        {
            string txtToolTip = "Often an idea and a concept advantageously can be supplemented with a picture, illustration, or/and drawing." + "\r\n" +
                "Several pictures and images can be supplemented with the idea (listed). The form has to be any picture" + "\r\n" +
                "formate such as png, jpg etc.";
            tt = new ToolTip();
            tt.Show(txtToolTip, pictureBox26, 0, 20, 60000);
        }
        /// <summary>
        /// The same gains text is shown by pictureBox34_MouseHover.
        /// </summary>
        private void pictureBox27_MouseHover(object sender, EventArgs e)
        {
            string txtToolTip = "Can also relate to gains, novelty, selling points, economy, etc. If its a green idea the rationale should be clear," + "\r\n" +
                "if its a blue ide the potential should appear and for red ideas there should be a set up of the vision.";
            tt = new ToolTip();
            tt.Show(txtToolTip, pictureBox27, 0, 20, 60000);
        }
        /// <summary>
        /// The same pains text is shown by pictureBox31_MouseHover.
        /// </summary>
        private void pictureBox23_MouseHover(object sender, EventArgs e)
        {
            string txtToolTip = "Can also relate to pains, issues to overcome, economy. If it's a green idea barrier to realization should be clear," + "\r\n" +
                "if it's a blue idea obsrules for differentiation should appear and for red ideas paradox for schisms should be clear.";
            tt = new ToolTip();
            tt.Show(txtToolTip, pictureBox23, 0, 20, 60000);
        }
        /// <summary>
        /// The inspiration tip. Its text appears in no other handler here.
        /// </summary>
        private void pictureBox32_MouseHover(object sender, EventArgs e)
        {
            string txtToolTip = "Where do we see similar areas that might even have found a solution? Can be in the same branch but can also be in branches." + "\r\n" +
                "Can also be completely different such as from bionic, movies, science fiction, or context. This inspiration is to be match" + "\r\n"
                + "knowledge from the area (maybe personified with an expert) to blend with challenge and the concept.";
            tt = new ToolTip();
            tt.Show(txtToolTip, pictureBox32, 0, 20, 60000);
        }
        /// <summary>
        /// The experts list tip. Its text is unique to this icon.
        /// </summary>
        private void pictureBox4_MouseHover(object sender, EventArgs e)
        {
            string txtToolTip = "List of persons (or situations) to involve in strengthening the concept, to use for blending or to clear uncertainty." + "\r\n" +
                "By pressing (+) a new empty sheet accor and the expert can be added with all the know informations," + "\r\n" +
                "easy for a new person to take over.";
            tt = new ToolTip();
            tt.Show(txtToolTip, pictureBox4, 0, 20, 60000);
        }
        /// <summary>
        /// The design tip is two lines, joined by one "\r\n".
        /// </summary>
        private void pictureBox18_MouseHover(object sender, EventArgs e)
        {
            string txtToolTip = "Design is to prepare the preliminary sketch or the plans for a work" + "\r\n" +
                "to be executed to plan the form and structure for a project.";
            tt = new ToolTip();
            tt.Show(txtToolTip, pictureBox18, 0, 20, 60000);
        }
        /// <summary>
        /// The naming tip. Its text appears in no other handler here.
        /// </summary>
        private void pictureBox7_MouseHover(object sender, EventArgs e)
        {
            string txtToolTip = "Often - but not always, working with an idea, a concept in the team" + "\r\n" +
                "ersolte in a name between the members. What is the name for this new concet?";
            tt = new ToolTip();
            tt.Show(txtToolTip, pictureBox7, 0, 20, 60000);
        }
        private void pictureBox10_MouseHover(object sender, EventArgs e)
        {
            string txtToolTip = "";
            // The same hover pattern as the others. The tip is closed by pictureBox10_MouseLeave.
            tt = new ToolTip();
            tt.Show(txtToolTip, pictureBox10, 0, 20, 60000);
        }
        /// <summary>
        /// Second copy of the pictureBox5 text. Edit both when the wording changes.
        /// </summary>
        private void pictureBox6_MouseHover(object sender, EventArgs e)
        {
            string txtToolTip = "This is only to be fulfilled if the concept is to be moved to the next step (Design)" + "\r\n"  +
                "- and it has to be fulfilled for moving to next step (F8). There have to be an responsible.";
            tt = new ToolTip();
            tt.Show(txtToolTip, pictureBox6, 0, 20, 60000);
        }
        /// <summary>
        /// Second copy of the pictureBox27 gains text, for another icon.
        /// </summary>
        private void pictureBox34_MouseHover(object sender, System.EventArgs e)
        {
            string txtToolTip = "Can also relate to gains, novelty, selling points, economy, etc. If its a green idea the rationale should be clear," + "\r\n" +
                "if its a blue ide the potential should appear and for red ideas there should be a set up of the vision.";
            tt = new ToolTip();
            tt.Show(txtToolTip, pictureBox34, 0, 20, 60000);
        }
        /// <summary>
        /// Second copy of the pictureBox23 pains text.
        /// </summary>
        private void pictureBox31_MouseHover(object sender, System.EventArgs e)
        {
            string txtToolTip = "Can also relate to pains, issues to overcome, economy. If it's a green idea barrier to realization should be clear," + "\r\n" +
                "if it's a blue idea obsrules for differentiation should appear and for red ideas paradox for schisms should be clear.";
            tt = new ToolTip();
            tt.Show(txtToolTip, pictureBox31, 0, 20, 60000);
        }
        private void pictureBox36_MouseHover(object sender, System.EventArgs e)
        {
            // The four Mintzberg tips (plan, ploys, pattern, position, perspective) open with the
            // same first sentence. Edits to that sentence belong in all of them.
            string txtToolTip = "Henry Mintzberg argued a way to think strategic possibilities beyond powers and problems in more depth defined as 5 Ps of Strategy" + "\r\n"
                + "– five different definitions of or approaches to developing a strategy for future work.. The plan should describe how the 'next step'" + "\r\n"
                + "is to be carried out. For a green concept, this should be an action plan, for a blue concept this should be an operational plan and" + "\r\n"
                + "for a red concept this should be a scenario of action.";
            tt = new ToolTip();
            tt.Show(txtToolTip, pictureBox36, 0, 20, 60000);
        }
        /// <summary>
        /// The ploys tip. The handlers for pictureBox36, 35, 39, 38 and 37 each show one of the
        /// five Ps, and all five strings share the same first line.
        /// </summary>
        private void pictureBox35_MouseHover(object sender, System.EventArgs e)
        {
            string txtToolTip = "Henry Mintzberg argued a way to think strategic possibilities beyond powers and problems in more depth defined as 5 Ps of Strategy" + "\r\n"
            + "– five different definitions of or approaches to developing a strategy for future work.. Ploys stand for tricks, tips, mad pranks," + "\r\n"
            + "cunning, maneuvers, and effects, that are necessary to gain the foothold. If it is a green concept this should be the definition" + "\r\n"
            + "of the operational potential, if it is a blu concept it should be a definition of the penetration tactics (e.g. disruptions)" + "\r\n"
            + "and if it is a red concept it should be the definition of the deviation strategy.";
            tt = new ToolTip();
            tt.Show(txtToolTip, pictureBox35, 0, 20, 60000);
        }
        private void pictureBox24_MouseHover(object sender, EventArgs e)
        {
            string txtToolTip = "Often an idea and a concept advantageously can be supplemented with a picture, illustration, or/and drawing." + "\r\n" +
               "Several pictures and images can be supplemented with the idea (listed). The form has to be any picture" + "\r\n" +
               "formate such as png, jpg etc.";
            tt = new ToolTip();
            tt.Show(txtToolTip, pictureBox24, 0, 20, 60000);
        }
        /// <summary>
        /// The pattern tip in the Mintzberg group.
        /// </summary>
        private void pictureBox39_MouseHover(object sender, System.EventArgs e)
        {
            string txtToolTip = "Henry Mintzberg argued a way to think strategic possibilities beyond powers and problems in more depth defined as 5 Ps of Strategy" + "\r\n"
               + "– five different definitions of or approaches to developing a strategy for future work. The new pattern after completing the plan" + "\r\n"
               + "and ploys regarding how the company or organization is considered as an organization. For green ideas this is the retrospective" + "\r\n"
               + "approach, for blue concepts, this is the learning internal by change and for red concepts this is the resulting change of scene.";

            tt = new ToolTip();
            tt.Show(txtToolTip, pictureBox39, 0, 20, 60000);
        }
        /// <summary>
        /// The position tip in the Mintzberg group.
        /// </summary>
        private void pictureBox38_MouseHover(object sender, System.EventArgs e)
        {
            string txtToolTip = "Henry Mintzberg argued a way to think strategic possibilities beyond powers and problems in more depth defined as 5 Ps of Strategy" + "\r\n"
               + "– five different definitions of or approaches to developing a strategy for future work. Position describes the position the" + "\r\n"
               + "concept has in relation to the surroundings and the customers in general. For green concepts, this relates to the incremental ordinary," + "\r\n"
               + "for blue concepts the transcending originality, and for red ideas the pragmatic breach.";
            tt = new ToolTip();
            tt.Show(txtToolTip, pictureBox38, 0, 20, 60000);
        }
        /// <summary>
        /// The perspective tip, the last of the Mintzberg group.
        /// </summary>
        private void pictureBox37_MouseHover(object sender, System.EventArgs e)
        {
            string txtToolTip = "Henry Mintzberg argued a way to think strategic possibilities beyond powers and problems in more depth defined as 5 Ps of Strategy" + "\r\n"
                 + "– five different definitions of or approaches to developing a strategy for future work.. Perspective describes the strategic" + "\r\n"
                 + "approach related to the possibilities in relation to the market and environment. For green concept, this is defined by the" + "\r\n"
                 + "future prospect for evolution, for blue concepts the future prospects in the hidden powers and for red ideas the future prospects in revolution.";
            tt = new ToolTip();
            tt.Show(txtToolTip, pictureBox37, 0, 20, 60000);
        }
        private void pictureBox8_MouseHover(object sender, EventArgs e)
        {
            // Describes moving a concept to the Design step with F8.
            string txtToolTip = "If a concept is added more knowledge, has shown a potential and advantages, as well as disadvantages, appears," + "\r\n"
                + "it is ready to move to the next step (done by press F8 - and hereby all information is copied to Design level)." + "\r\n"
                + "If or then an idea is transformed into a Concept this well accor here as a green box. A concept can result in" + "\r\n"
                + "several designs depending on the understanding as well as its not all ideas there become a concept.";
            tt = new ToolTip();
            tt.Show(txtToolTip, pictureBox8, 0, 20, 60000);
        }
        /// <summary>
        /// The expert overview tip. Its text is unique to this icon.
        /// </summary>
        private void pictureBox13_MouseHover(object sender, System.EventArgs e)
        {
            string txtToolTip = "All experts added to concepts can be seen as a listed, and e.g. by sort after expert all concepts" + "\r\n" +
                "to ensure one expert is confronted with all the different questions from the different concepts" + "\r\n" +
                "at the same time (usual an overlay).";
            tt = new ToolTip();
            tt.Show(txtToolTip, pictureBox13, 0, 20, 60000);
        }
        private void pictureBox40_MouseHover(object sender, System.EventArgs e)
        {
            // Matches the A to E positions described in the pictureBox1 tip.
            string txtToolTip = "From the SIP portfolio model, the nine squares in the matrix define there you in an optimal situation should focus." + "\r\n" +
                    "A is in the right upper corner, B is in the upper blue area, C is in the lover red area, D is in the upper green corner," + "\r\n"
                    + "E is in the middle and and lowest is in the low left corner.";
            tt = new ToolTip();
            tt.Show(txtToolTip, pictureBox40, 0, 20, 60000);
        }
        /// <summary>
        /// Pairs with pictureBox30_MouseHover, the concept tip.
        /// </summary>
        private void pictureBox30_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                tt.Dispose();
            }
            catch { }
        }
        /// <summary>
        /// Pairs with pictureBox22_MouseHover.
        /// </summary>
        private void pictureBox22_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                tt.Dispose();
            }
            catch { }
        }
        /// <summary>
        /// Pairs with pictureBox8_MouseHover, which sits earlier in the file. Where a method sits
        /// in the file has no effect on which event calls it.
        /// </summary>
        private void pictureBox8_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                tt.Dispose();
            }
            catch { }
        }
        /// <summary>
        /// Pairs with pictureBox29_MouseHover.
        /// </summary>
        private void pictureBox29_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                tt.Dispose();
            }
            catch { }
        }
        /// <summary>
        /// Pairs with pictureBox25_MouseHover, the second responsible tip.
        /// </summary>
        private void pictureBox25_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                tt.Dispose();
            }
            catch { }
        }
        /// <summary>
        /// Pairs with pictureBox5_MouseHover. pictureBox6, which shows the same text, has its own
        /// leave handler.
        /// </summary>
        private void pictureBox5_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                tt.Dispose();
            }
            catch { }
        }
        /// <summary>
        /// Pairs with pictureBox3_MouseHover, the second documents tip.
        /// </summary>
        private void pictureBox3_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                tt.Dispose();
            }
            catch { }
        }
        /// <summary>
        /// Pairs with pictureBox1_MouseHover, the SIP tip.
        /// </summary>
        private void pictureBox1_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                tt.Dispose();
            }
            catch { }
        }
        /// <summary>
        /// Pairs with pictureBox26_MouseHover, one of the three pictures tips.
        /// </summary>
        private void pictureBox26_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                tt.Dispose();
            }
            catch { }
        }
        /// <summary>
        /// Pairs with pictureBox21_MouseHover, the second links tip.
        /// </summary>
        private void pictureBox21_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                tt.Dispose();
            }
            catch { }
        }
        /// <summary>
        /// Pairs with pictureBox28_MouseHover, the second contributor tip.
        /// </summary>
        private void pictureBox28_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                tt.Dispose();
            }
            catch { }
        }
        /// <summary>
        /// Pairs with pictureBox13_MouseHover. The handler pictureBx13_Click serves a differently
        /// named control.
        /// </summary>
        private void pictureBox13_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                tt.Dispose();
            }
            catch { }
        }
        /// <summary>
        /// Pairs with pictureBox27_MouseHover, the gains tip.
        /// </summary>
        private void pictureBox27_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                tt.Dispose();
            }
            catch { }
        }
        /// <summary>
        /// Pairs with pictureBox23_MouseHover, the pains tip.
        /// </summary>
        private void pictureBox23_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                tt.Dispose();
            }
            catch { }
        }
        /// <summary>
        /// Pairs with pictureBox32_MouseHover, the inspiration tip.
        /// </summary>
        private void pictureBox32_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                tt.Dispose();
            }
            catch { }
        }
        /// <summary>
        /// Pairs with pictureBox4_MouseHover, the experts list tip.
        /// </summary>
        private void pictureBox4_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                tt.Dispose();
            }
            catch { }
        }
        /// <summary>
        /// Pairs with pictureBox18_MouseHover, the design tip.
        /// </summary>
        private void pictureBox18_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                tt.Dispose();
            }
            catch { }
        }
        /// <summary>
        /// Pairs with pictureBox7_MouseHover, the naming tip.
        /// </summary>
        private void pictureBox7_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                tt.Dispose();
            }
            catch { }
        }
        /// <summary>
        /// Pairs with pictureBox10_MouseHover.
        /// </summary>
        private void pictureBox10_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                tt.Dispose();
            }
            catch { }
        }
        /// <summary>
        /// Pairs with pictureBox6_MouseHover.
        /// </summary>
        private void pictureBox6_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                tt.Dispose();
            }
            catch { }
        }
        /// <summary>
        /// Pairs with pictureBox40_MouseHover, the SIP positions tip.
        /// </summary>
        private void pictureBox40_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                tt.Dispose();
            }
            catch { }
        }
        /// <summary>
        /// Pairs with pictureBox24_MouseHover, the third pictures tip.
        /// </summary>
        private void pictureBox24_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                tt.Dispose();
            }
            catch { }
        }
        /// <summary>
        /// Pairs with pictureBox34_MouseHover, the second gains tip.
        /// </summary>
        private void pictureBox34_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                tt.Dispose();
            }
            catch { }
        }
        /// <summary>
        /// Pairs with pictureBox31_MouseHover, the second pains tip.
        /// </summary>
        private void pictureBox31_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                tt.Dispose();
            }
            catch { }
        }
        /// <summary>
        /// Pairs with pictureBox36_MouseHover, the plan tip. The next four leave handlers close the
        /// other Mintzberg tips.
        /// </summary>
        private void pictureBox36_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                tt.Dispose();
            }
            catch { }
        }
        /// <summary>
        /// Pairs with pictureBox35_MouseHover, the ploys tip.
        /// </summary>
        private void pictureBox35_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                tt.Dispose();
            }
            catch { }
        }
        /// <summary>
        /// Pairs with pictureBox39_MouseHover, the pattern tip.
        /// </summary>
        private void pictureBox39_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                tt.Dispose();
            }
            catch { }
        }
        /// <summary>
        /// Pairs with pictureBox38_MouseHover, the position tip.
        /// </summary>
        private void pictureBox38_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                tt.Dispose();
            }
            catch { }
        }
        /// <summary>
        /// Pairs with pictureBox37_MouseHover, the perspective tip.
        /// </summary>
        private void pictureBox37_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                tt.Dispose();
            }
            catch { }
        }
        private void pictureBox19_MouseHover(object sender, EventArgs e)
        {
            // Same text as pictureBox17_MouseHover, shown for a second icon.
            string txtToolTip = "An idea is a conceptualized thought (input), something that provides opportunities." + "\r\n" +
                "Can be directly after the inspiration and input, can be through the input description, after knowledge search etc." + "\r\n" +
                "An idea might not describe the direction to work on, the potential, or a clear picture of where it should end" + "\r\n" +
                "- an idea is just a conception of what exists in our mind as a result of mental understanding, awareness,"
                + "\r\n" + "or suggestion as to a possible course of activity.";
            // MouseHover fires once per visit to the control. If this tip times out after 60
            // seconds while the pointer stays on pictureBox19, it does not reopen until the
            // pointer leaves and rests there again.
            tt = new ToolTip();
            tt.Show(txtToolTip, pictureBox19, 0, 20, 60000);
        }
        /// <summary>
        /// Pairs with pictureBox19_MouseHover. This is the last leave handler in the form.
        /// </summary>
        private void pictureBox19_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                // Disposes whichever ToolTip tt holds at the moment pictureBox19 is left.
                tt.Dispose();
            }
            catch { }
        }

        /// <summary> 
        /// Nettoyage des ressources utilisées.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components holds the designer-created non-control components. It is null when the
            // designer added none, hence the check.
            if (disposing && (components != null))
            {
                // Only components placed in this container are disposed here. The ToolTips made
                // with new ToolTip() in the hover handlers are not added to it, so this call does
                // not reach them.
                components.Dispose();
            }
            // The base call disposes the form's controls and window handle. It must run whether or
            // not disposing is true.
            base.Dispose(disposing);
        }
    }
}
