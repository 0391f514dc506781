/*
 * Runs a classroom poll on one screen shared by several mice through the MultiPoint SDK, with
 * mouse 0 as the teacher cursor. Setup runs in a fixed order, each step enabling the next controls
 * and disabling its own: voter count, then title, then up to 11 options typed or read from a file.
 * Starting the poll shows the student cursors; each vote raises one candidate's Votes and hides
 * that mouse, and once every student mouse has voted the cursors are shown again for the voters
 * still left. Closing by the teacher appends one result line per option to the CSV.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Microsoft.Multipoint.Sdk;
using Microsoft.Multipoint.Sdk.Controls;

namespace MultiPointVote
{
    public partial class MainWindow : Window
    {
        StreamWriter file;  // appends the poll title and results to a timestamped CSV
        DateTime time;
        Expression.Blend.SampleData.Election.Election election;
        string path;

        /// <summary>
        /// Voters still to vote; set from the text box and lowered by one per vote.
        /// </summary>
        private int voterCount;
        /// <summary>
        /// All attached mice, teacher included; counted at startup and kept current by the arrival
        /// and removal handlers.
        /// </summary>
        private int deviceCount;
        /// <summary>
        /// Votes cast in the current round of cursors; reset to 0 when the cursors are shown again.
        /// </summary>
        private int reuseCount;
        private Boolean electionHasStarted = false;

        bool isVisible = true;
        bool isDisabled = true;
        public MainWindow()
        {
            InitializeComponent();

            // Its Candidate collection is the single source bound to both the list box and the
            // chart, so adding or changing an item updates both.
            election = new Expression.Blend.SampleData.Election.Election();

            // setup to append vote count to a CSV at the end
            voterTextBox.Focus();
            time = System.DateTime.Now;
            // Month-day-year and hour-minute-second of startup, so each run gets its own file in
            // the working directory; AppendText creates the file if it is absent.
            path = time.ToString("MMddyyyy") + "_" + time.ToString("HHmmss") + ".csv";
            file = File.AppendText(path);
            
            // Hook the collection to the display
            nomineeListBox.ItemsSource = election.Candidate;
            chartingKit.ItemsSource = election.Candidate;
        }


        /// <summary>
        /// Subscribes to device arrival and removal before counting, so later changes keep
        /// deviceCount current.
        /// </summary>
        public void SDK(object sender, EventArgs e)
        {
            //Intialize Multipoint SDK
            MultipointSdk.Instance.Initialize(this);
            MultipointSdk.Instance.DeviceArrivalEvent += MultipointDeviceArrivalEvent;
            MultipointSdk.Instance.DeviceRemoveCompleteEvent += MultipointDeviceRemoveCompleteEvent;

            deviceCount = MultipointSdk.Instance.MouseDeviceList.Count;

            // Before setup, every student mouse is hidden and disabled; only the teacher cursor
            // can work the form.
            mouseState(isDisabled, !isVisible, deviceCount);

            if (deviceCount < 1)
            {
                MultipointSdk.Instance.Dispose();
                Application.Current.Shutdown();
            }
            else
            {
                // With at least one mouse, index 0 gets the teacher bitmap, matching the Id 0
                // checks in vote and closeElection.
                MultipointSdk.Instance.MouseDeviceList[0].DeviceVisual.CursorBitmap = MultiPointVote.Properties.Resources.Teacher;
            }
        }

        private void MultipointDeviceArrivalEvent(object sender, DeviceNotifyEventArgs e)
        {   
            // deviceCount is compared before its increment, so a late mouse is enabled only while
            // the poll has not started or fewer mice than remaining voters are attached.
            if(!electionHasStarted || deviceCount < voterCount)
            {
                e.DeviceInfo.DeviceVisual.Visible = true; // Shows new mouse on Contact Board screen
            }
            else
            {
                e.DeviceInfo.DeviceVisual.DisableMouse = true;
                e.DeviceInfo.DeviceVisual.Visible = false; // Hide mouse cursor
            }
            deviceCount++;
        }
        private void MultipointDeviceRemoveCompleteEvent(object sender, DeviceNotifyEventArgs e)
        {
            deviceCount--;
        }

        public void setNumberOfVoters(object sender, RoutedEventArgs e)
        {
            int voters;
            // A non-numeric entry leaves the form unchanged so the user can retype.
            if (voterTextBox.Text != "" && int.TryParse(voterTextBox.Text, out voters))
            {
                voterCount = voters;
                voterTextBox.Text = "";
                
                titleButton.IsEnabled = titleTextBox.IsEnabled = true;
                voterButton.IsEnabled = voterTextBox.IsEnabled = false;
                titleTextBox.Focus();
            }
        }
        public void setTitle(object sender, RoutedEventArgs e)
        {
            if (titleTextBox.Text != "")
            {
                // The assignment's value is the text, so one statement both shows the title and
                // writes it as the CSV's first line.
                file.WriteLine(title.Content = titleTextBox.Text);
                titleTextBox.Text = "";
                nomineeTextBox.IsEnabled = nominateButton.IsEnabled = fileButton.IsEnabled = fileTextBox.IsEnabled = true;
                titleButton.IsEnabled = titleTextBox.IsEnabled = false;
                nomineeTextBox.Focus();
           }
        }

        public void nominate(object sender, RoutedEventArgs e)
        {
            Expression.Blend.SampleData.Election.CandidateItem nominee;
            if (nomineeTextBox.Text != "")
            {
                nominee = new Expression.Blend.SampleData.Election.CandidateItem();
                nominee.Name = nomineeTextBox.Text;
                // Taken before Add, so Number equals the item's zero-based position, the same
                // index vote reads from a button Tag.
                nominee.Number = election.Candidate.Count;
                nominee.Votes = 0;
                election.Candidate.Add(nominee);
                nomineeTextBox.Text = "";
                startElectionButton.IsEnabled = true;
                nomineeTextBox.Focus();

                // At 11 options every input for adding more is disabled.
                if (election.Candidate.Count >= 11)
                {
                    nomineeTextBox.IsEnabled = nominateButton.IsEnabled = fileButton.IsEnabled = fileTextBox.IsEnabled = false;
                }
            }
        }
        public void readFromFile(object sender, RoutedEventArgs e)
        {
            Expression.Blend.SampleData.Election.CandidateItem nominee;

            try
            {
                string[] lines = System.IO.File.ReadAllLines(fileTextBox.Text);
                fileTextBox.Text = "";
                fileLabel.Content = "Enter filename of options list";
                // Each line becomes one option until the total reaches 11; extra lines are
                // ignored, and an empty file adds nothing.
                for (int i = 0; i < lines.Length && election.Candidate.Count < 11; i++)
                {
                    nominee = new Expression.Blend.SampleData.Election.CandidateItem();
                    nominee.Name = lines[i];
                    nominee.Number = election.Candidate.Count;
                    nominee.Votes = 0;
                    election.Candidate.Add(nominee);
                }
            }
            catch (Exception)
            {
                fileTextBox.Text = "";
                fileLabel.Content = "FILE DOES NOT EXIST! Enter filename of options list";
            }
            // File loading enables Start only with at least two options, whereas a single typed
            // nominee already enables it.
            if (election.Candidate.Count > 1) startElectionButton.IsEnabled = true;
            fileTextBox.Focus();
    
            if (election.Candidate.Count >= 11)
            {
                nomineeTextBox.IsEnabled = nominateButton.IsEnabled = fileButton.IsEnabled = fileTextBox.IsEnabled = false;
            }
        }

        public void startElection(object sender, RoutedEventArgs e)
        {
            electionHasStarted = true;
            // Upper bound for mouseState, which skips index 0. With 5 mice and 3 voters, 4 >= 3
            // gives 4, so mice 1 to 3 are shown; with 3 mice and 5 voters it gives 3, so mice 1
            // and 2 are shown.
            int total = (deviceCount-1 >= voterCount) ? voterCount+1 : deviceCount;
            mouseState(!isDisabled, isVisible, total); // Show Multipoint cursors on Contact Board screen
        }

        public void vote(object sender, RoutedEventArgs e)
        {

            // Cast sender as MultipointButton and e as MultipointMouseEventArgs to
            // obtain more information about the button that was pressed and the
            // source of the button press.
            MultipointButton sent = (MultipointButton)sender;
            MultipointMouseEventArgs arg = e as MultipointMouseEventArgs;

            if (electionHasStarted && arg.DeviceInfo.Id != 0) // teacher cursor cannot vote
            {
                // The button's Tag holds the zero-based option index used with ElementAt.
                int choice = int.Parse(sent.Tag.ToString());
                election.Candidate.ElementAt(choice).Votes += 1;
                arg.DeviceInfo.DeviceVisual.Visible = false; // disables the mouse on Contact Board screen
                arg.DeviceInfo.DeviceVisual.DisableMouse = true;
                // Moves the used cursor to a spot set by the chosen index.
                arg.DeviceInfo.DeviceVisual.SetPosition(choice * 10, 0);
                reuseCount++;
                voterCount--;
            }
            // When every student mouse has voted once, the cursors are shown again, bounded by the
            // voters left. With 4 mice, the third vote makes reuseCount 3 and triggers it.
            if (reuseCount == deviceCount - 1) // only happens once per poll
            {
                int total = (deviceCount - 1 >= voterCount) ? voterCount + 1 : deviceCount;
                mouseState(!isDisabled, isVisible, total); // Show Multipoint cursors on Contact Board screen
                reuseCount = 0;
            }
        }

        public void closeElection(object sender, RoutedEventArgs e)
        {
            MultipointMouseEventArgs arg = e as MultipointMouseEventArgs;

            // Cleared for any device, so further clicks on vote buttons no longer count.
            electionHasStarted = false;
            if (arg.DeviceInfo.Id == 0) // only the teacher cursor writes the results
            {
                for (int i = 0; i < election.Candidate.Count; i++)
                {
                    // Each line is the option name and its vote count separated by a comma,
                    // written in collection order after the title line.
                    string line = election.Candidate.ElementAt(i).Name + "," + election.Candidate.ElementAt(i).Votes.ToString();
                    file.WriteLine(line);
                }

            }
        }

        public void windowKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape) // Exits application when Escape key is pressed
            {
                // The writer is closed before shutdown so buffered lines reach the file.
                file.Close();
                MultipointSdk.Instance.Dispose();
                Application.Current.Shutdown();
            }
            else if (e.Key == Key.Return)
            {
                if (titleTextBox.IsFocused)
                {
                    // The handlers ignore their arguments, so placeholder sender and event objects
                    // are enough to reuse them for the Return key.
                    setTitle(new object(), new RoutedEventArgs());
                }
                else if (voterTextBox.IsFocused)
                {
                    setNumberOfVoters(new object(), new RoutedEventArgs());
                }
                else if (nomineeTextBox.IsFocused)
                {
                    nominate(new object(), new RoutedEventArgs());
                }
                else if (fileTextBox.IsFocused)
                {
                    readFromFile(new object(), new RoutedEventArgs());
                }

            }
        }

        protected override void OnClosed(EventArgs e)
        {
            // However the window closes, also by the shutdown when no mouse is found, the writer
            // is closed so the title and result lines reach the CSV.
            file.Close();
            base.OnClosed(e);
        }

        public void mouseState(bool disabled, bool visible, int devices)
        {
            // Starts at 1 so the teacher mouse is never hidden or disabled; devices is an
            // exclusive bound, and each cursor is placed 10 pixels further along the top edge.
            for (int i = 1; i < devices; i++)
            {
                MultipointSdk.Instance.MouseDeviceList[i].DeviceVisual.Visible = visible;
                MultipointSdk.Instance.MouseDeviceList[i].DeviceVisual.DisableMouse = disabled;
                MultipointSdk.Instance.MouseDeviceList[i].DeviceVisual.SetPosition(i * 10, 0);

            }
        }
    }
}
