/*
 * Checks that selecting a category in a different top-level branch clears the selected and
 * expanded flags of the branch that was open before. Each test builds two first-level nodes and
 * opens one path under the first with Open. It then calls SetSelectedExpanded on a node under the
 * second, passing the node that was selected before.
 */
using EvraDor.E;
using EvraDor.ViewModels;
using Xunit;

namespace EvraDor.Tests
{
    /// <summary>
    /// Issue 19. VM_CategoryList_base.SetSelectedExpanded closes the previously selected branch of
    /// the category tree when a category in another branch is selected.
    /// </summary>
    public class CategoryTreeTests
    {
        /// <summary>
        /// Attaches item under parent and marks both as selected and expanded, so the tree starts
        /// with one open path that the later selection has to close.
        /// </summary>
        static VM_CategoryL2 Open(VM_CategoryList_base parent, VM_CategoryL2 item)
        {
            parent.AddChild(item);
            parent.IsSelected = parent.IsExpanded = item.IsSelected = item.IsExpanded = true;
            return item;
        }

        [Fact]
        public void SecondLevelCategoryUnderAnotherTopLevelClosesTheOldBranch()
        {
            var a = new VM_CategoryL1_Reg { id = 1, Level = CategoryLevel.L1 };
            var b = new VM_CategoryL1_Reg { id = 2, Level = CategoryLevel.L1 };
            var a1 = Open(a, new VM_CategoryL2 { id = 11, Level = CategoryLevel.L2 });
            var b1 = new VM_CategoryL2 { id = 21, Level = CategoryLevel.L2 };
            b.AddChild(b1);

            // a1 is passed as the node that was selected before this call. Both it and its parent
            // a are expected to end with all four flags false.
            b1.SetSelectedExpanded(a1);

            Assert.Equal((false, false, false, false), (a1.IsSelected, a1.IsExpanded, a.IsSelected, a.IsExpanded));
            Assert.True(b1.IsSelected);
        }

        [Fact]
        public void ThirdLevelCategoryInAnotherBranchClosesTheOldBranch()
        {
            var a = new VM_CategoryL1_Reg { id = 1, Level = CategoryLevel.L1 };
            var b = new VM_CategoryL1_Reg { id = 2, Level = CategoryLevel.L1 };
            var a1 = Open(a, new VM_CategoryL2 { id = 11, Level = CategoryLevel.L2 });
            var b1 = new VM_CategoryL2 { id = 21, Level = CategoryLevel.L2 };
            var b1x = new VM_CategoryL3 { id = 211, Level = CategoryLevel.L3 };
            b.AddChild(b1);
            b1.AddChild(b1x);

            b1x.SetSelectedExpanded(a1);

            Assert.Equal((false, false, false, false), (a1.IsSelected, a1.IsExpanded, a.IsSelected, a.IsExpanded));
            Assert.True(b1x.IsSelected);
        }
    }
}
