/*
 * Loads persons and products through the Asan readers into objects from the shared group classes
 * and keeps the last result in static lists that every instance shares. GetAllPerson and
 * GetAllPersonMob build a three-level person tree, and GetAllPersonMob also attaches mobile
 * numbers from phm records. Either call stores the tree in lstPersonsTree. Later, the static
 * ischeck method checks or expands nodes of that stored tree, so one of the two loaders must run
 * first. GetAllPersonMobList and GetAllProductMobList build flat lists and store them in
 * lstPersons and lstProducts.
 */
using System.Collections.Generic;
using System.Linq;
using Asan;
using SharedDLL.fld_ControlClass.fld_Begining;
using DataBase;
using SharedGroups = SharedDLL.fld_ControlClass.fld_Begining.csAsanGroupReadLoad;

namespace Design.Classes
{
    public class csAsanGroupReadLoad
    {
        #region properties
        /// <summary>
        /// Replaced by each call of GetAllPersonMobList, so it always holds the flat person list
        /// from the most recent load.
        /// </summary>
        public static List<SharedGroups.Person_Level_0> lstPersons { get; set; }
        public static List<SharedGroups.Product_Level_0> lstProducts { get; set; }
        /// <summary>
        /// The only tree ischeck changes. Whichever of GetAllPerson or GetAllPersonMob ran last
        /// decides its contents, and while it is still null ischeck throws.
        /// </summary>
        public static List<SharedGroups.Person_Level_0> lstPersonsTree { get; set; }
        #endregion

        #region methods
        #region persons
        public IEnumerable<SharedGroups.Person_Level_0> GetAllPerson(string DataDir)
        {
            var All = Asan.Persons.GetPersons(DataDir);
            // Level 0 holds persons whose Parent is below 10. Level 1 holds persons whose Parent
            // equals a level-0 Code, and level 2 holds those whose Parent equals a level-1 Code.
            // Persons any deeper are left out of the tree.
            var qxj = All.Where(a => a.Parent < 10).Select(a => new SharedGroups.Person_Level_0() { ExpanderOpen = false, Code = a.Code, FullName = a.Name, 
                subGroup = All.Where(p => p.Parent == a.Code).Select(p => new SharedGroups.Person_Level_1() { 
                    ExpanderOpen=false, 
                    FullName = p.Name, Code = p.Code, Parent = p.Parent,subGroup = All.Where(p1 => p1.Parent == p.Code).Select(p1 => new SharedGroups.Person_Level_2() { Code = p1.Code, FullName = p1.Name, Parent = p1.Parent }).ToList()
                }).ToList() });
            // The query is deferred. This line builds the tree that ischeck edits, while each
            // enumeration of the returned sequence creates new nodes, which do not see changes
            // made by ischeck.
            lstPersonsTree = qxj.ToList();
            return qxj;
        }
     
        /// <summary>
        /// A _base of 1 targets a level-0 node by Code and a _base of 2 targets a level-1 node. Any
        /// other value, or a code with no match, changes nothing.
        /// </summary>
        public static void ischeck(long _code,bool _flagch,int _base)
        {
            if(_base==1)
            {
                SharedGroups.Person_Level_0 q15 = lstPersonsTree.Where(w => w.Code == _code).FirstOrDefault();
                if(q15!=null)
                {
                    q15.ischecked = _flagch;
                    q15.ExpanderOpen = _flagch;
                    var q16 = q15.subGroup.ToList();
                    // Checking or unchecking a top node cascades to every child and grandchild.
                    // Children are also expanded or collapsed along with it.
                    for(int i=0;i<q16.Count;i++)
                    {
                        q15.ExpanderOpen = _flagch;
                        q16[i].ischecked = _flagch;
                        q16[i].ExpanderOpen = _flagch;
                        var q17 = q16[i].subGroup.ToList();
                        for(int i1 = 0; i1 < q17.Count; i1++)
                        {
                            q17[i1].ischecked = _flagch;
                        }
                    }
                }
            }
            else if(_base==2)
            {
                // The level-0 parent is found from the first three digits of the code, so 101005
                // gives 101. A code with fewer than three digits makes Substring throw.
                long q18 = long.Parse(_code.ToString().Substring(0, 3));
                var q19 = lstPersonsTree.Where(w => w.Code == q18).FirstOrDefault();
                if(q19!=null)
                {
                    var q20 = q19.subGroup.Where(w => w.Code == _code).FirstOrDefault();
                    if(q20!=null)
                    {
                        var q17 = q20.subGroup.ToList();
                        q20.ischecked = _flagch;
                        q20.ExpanderOpen = _flagch;
                        // The parent is expanded when a child is checked, but it stays open when
                        // the child is unchecked.
                        if(_flagch)
                        {
                            q19.ExpanderOpen = _flagch;
                        }
                        for (int i1 = 0; i1 < q17.Count; i1++)
                        {
                            q17[i1].ischecked = _flagch;
                        }
                    }
                }
            }
        }

        public IEnumerable<SharedGroups.Person_Level_0> GetAllPersonMob(string DataDir)
        {
            var All = Asan.Persons.GetPersons(DataDir);
            // Mobile numbers are read from the data directory with a trailing backslash appended.
            var phm = Asan.Phm.Get_phm(DataDir + "\\").ToList();
            // This is a left join. A top person with no matching phm row gets an empty Mobile, and
            // one with several matching rows appears once per row. Level-1 nodes take the first
            // matching mobile, or an empty string.
            var qxj = from a in All.Where(a => a.Parent < 10)
                      join q in phm on @a.Code equals q.Code into j1
                      from subgj in j1.DefaultIfEmpty()
                      select new SharedGroups.Person_Level_0()
                      {
                          ExpanderOpen = false,
                          Code = a.Code,
                          Parent = a.Parent,
                          FullName = a.Name,
                          Address = a.Address,
                          Amount = a.Mab,
                          Mobile = (subgj == null ? "" : subgj.Mobile),
                          subGroup = All.Where(p => p.Parent == a.Code).Select(p => new SharedGroups.Person_Level_1()
                          {
                              ExpanderOpen = false,
                              FullName = p.Name,
                              Code = p.Code,
                              Parent = p.Parent,
                              Address = p.Address,
                              Amount = p.Mab,
                              Mobile = phm.Where(m => m.Code == p.Code).Select(m => m.Mobile).FirstOrDefault() ?? "",
                              subGroup = All.Where(p1 => p1.Parent == p.Code).Select(p1 => new SharedGroups.Person_Level_2() { Code = p1.Code, FullName = p1.Name, Parent = p1.Parent }).ToList()
                          }).ToList()
                      };
            lstPersonsTree = qxj.ToList();
            return qxj;
        }

        public List<SharedGroups.Person_Level_0> GetAllPersonMobList(string DataDir)
        {
            var All = Asan.Persons.GetPersons(DataDir);
            // Unlike the tree loaders, this covers every person regardless of Parent and leaves
            // subGroup unset. The same left join gives an empty Mobile when no number matches and
            // repeats a person for each duplicate match.
            var qxj = (from a in All
                      join q in Asan.Phm.Get_phm(DataDir + "\\") on @a.Code equals q.Code into j1
                      from subgj in j1.DefaultIfEmpty()
                      select new SharedGroups.Person_Level_0()
                      {
                          ExpanderOpen = false,
                          Code = a.Code,
                          Parent = a.Parent,
                          FullName = a.Name,
                          Address = a.Address,
                          Amount = a.Mab,
                          Mobile = (subgj == null ? "" : subgj.Mobile)
                      }).ToList();
            
            // lstPersons gets its own List instance, separate from the list returned to the
            // caller.
            lstPersons = qxj.ToList();
            return qxj;
        }
        #endregion

        #region products
     
        public List<SharedGroups.Product_Level_0> GetAllProductMobList(string DataDir)
        {                        

            var All = Asan.Product.GetProduct(DataDir);
            var All1 = Asan.Anbar.GetAnbar(DataDir);
            var All2 = Asan.VahedKala.GetVahedKala(DataDir);
            // Only code, parent, name and amount are copied, with Mab cast to double.
            var qxj = All.Select (a => new SharedGroups.Product_Level_0()
                      {
                          Code = a.Code,
                          Parent = a.Parent,
                          ProductName = a.Name,
                          Amount = (double)a.Mab,
                      }).ToList();

            lstProducts = qxj.ToList();
            return qxj;
        }
        #endregion
        #endregion
    }     
}
