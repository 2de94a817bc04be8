/*
 * Checks the rules beneath the jobs: station stepping with wrap-around, the station history limit,
 * and how OpenPlayFile treats an asx without refs and a non-media file. Each test starts the form
 * fresh and queries it directly.
 */
using System.IO;
using System.Linq;
using System.Text;
using Xunit;

namespace Muukebox.Tests
{
    // 仕事の下にある規則: 放送局の移動と履歴、プレイリストの読み込み
    public class RuleTests : Fixture
    {
        [Fact]
        public void Stations_WrapAround_SkipEmptyAreas_HistoryUniqueTen()
        {
            f = H.Start();
            // From the last station, index 11, next wraps to 0. Next area also reaches 0 from 11,
            // and previous area from 0 wraps back to 11.
            f.SR.play(11);
            f.SR.play_next();
            Assert.Equal(0, f.SR.get_index());
            f.SR.play_prev();
            f.SR.play_nextArea();
            Assert.Equal(0, f.SR.get_index());
            f.SR.play_prevArea();
            Assert.Equal(11, f.SR.get_index());
            // Twelve calls over indices 0 to 10 and then 0 again, followed by 3, leave ten
            // distinct names with station 3 first.
            for (int i = 0; i < 12; i++)
                f.SR.SetSimulHist(i % 11);
            f.SR.SetSimulHist(3);
            Assert.Equal(10, f.arySimulHist.Count);
            Assert.Equal(10, f.arySimulHist.Cast<string>().Distinct().Count());
            Assert.Equal(f.SR.btnStation[3].Text, f.arySimulHist[0]);
        }

        [Fact]
        public void OpenPlayFile_AsxWithoutRefsPlaysItself_OtherTypesIgnored()
        {
            f = H.Start();
            string asx = Path.Combine(H.Dir, "stream.asx");
            File.WriteAllText(asx, "<asx version = \"3.0\" >\n<title>Live</title>\n</asx>\n", Encoding.Unicode);
            File.WriteAllText(Path.Combine(H.Dir, "note.txt"), "");
            // An asx with only a title, passed together with a txt file, yields one entry whose
            // URL is the asx itself.
            H.Call(f, "OpenPlayFile", new object[] { new[] { asx, Path.Combine(H.Dir, "note.txt") } });
            Assert.Equal(1, f.axWindowsMediaPlayer1.currentPlaylist.count);
            Assert.Equal(asx, f.axWindowsMediaPlayer1.URL);
        }
    }
}
