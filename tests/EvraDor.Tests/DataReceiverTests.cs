/*
 * Feeds DataReceiver parts of two ids in mixed order. It checks that an id reports done only once
 * every part up to the one marked last has arrived. It also checks that storing writes the parts
 * in index order and then forgets the id, so isDone turns false again.
 */
using System.IO;
using LandaTor_Dalteto.G;
using Xunit;

namespace EvraDor.Tests
{
    public class DataReceiverTests
    {
        [Fact]
        public void PartsOfTwoIdsArriveMixedAndEachFileIsWrittenWholeOnceItsLastPartIsIn()
        {
            var receiver = new DataReceiver();
            string a = Path.GetTempFileName(), b = Path.GetTempFileName();

            receiver.ReceiveDataIDChunk("img/a.png", 1, true, new byte[] { 3, 4 });
            receiver.ReceiveDataIDChunk("b.pdf", 0, false, new byte[] { 9 });
            Assert.False(receiver.isDone("img/a.png"));
            // The last part (index 1) came first, so a is done only once index 0 fills the gap.
            receiver.ReceiveDataIDChunk("img/a.png", 0, false, new byte[] { 1, 2 });
            Assert.True(receiver.isDone("img/a.png"));
            Assert.False(receiver.isDone("b.pdf"));

            receiver.StoreAndRemove_DataID("img/a.png", a);
            receiver.ReceiveDataIDChunk("b.pdf", 1, true, new byte[] { 8 });
            receiver.StoreAndRemove_DataID("b.pdf", b);

            Assert.Equal(new byte[] { 1, 2, 3, 4 }, File.ReadAllBytes(a));
            Assert.Equal(new byte[] { 9, 8 }, File.ReadAllBytes(b));
            Assert.False(receiver.isDone("img/a.png"));
        }
    }
}
