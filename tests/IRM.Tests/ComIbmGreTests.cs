/*
 * Checks the classes that wrap the server's XML (components, result lists, field sets,
 * path-limited and batch queries, life-cycle results and the attribute control mask) against a
 * StandIn server that each test opens and disposes. Every server test signs in, asks one of the
 * session's controllers for XML, wraps it and checks what the wrapper reads back. The mask test
 * needs no server.
 */
using System;
using System.Xml;
using com.ibm.gre;
using Xunit;

namespace IRM.Tests
{
    public class ComIbmGreTests
    {
        [Fact]
        public void TargetListReadsIntoComponents()
        {
            using (StandIn standIn = new StandIn())
            {
                XmlDocument doc = new XmlDocument();
                // The target list of Finance (component 101) holds that component's children as
                // Item elements; the other arguments are passed as the window passes them.
                doc.LoadXml(standIn.Login().getNavigationController().getTargetList(1, 101, 0, "", 0, 0));
                XmlNodeList items = doc.GetElementsByTagName("Item");
                IRMComponent folder = new IRMComponent(items[0]);
                // Item 0 is Budgets 2020, the one component checked field by field; its HasTgt is
                // true, while Budgets 2025 at item 1 has none, which is what decides whether the
                // window's tree gives a node an expand marker.
                Assert.Equal(new object[] { 102L, "Budgets 2020", "Budget papers of 2020", 2, "Folder", 1, true },
                    new object[] { folder.FlPlnCmpntID, folder.FlPlnCmpntNm, folder.FlPlnCmpntTtl, folder.FlPlnCmpntDefID, folder.FlPlnCmpntDefNm, folder.FlPlnViewID, folder.HasTgt });
                Assert.False(new IRMComponent(items[1]).HasTgt);
                // findId scans the items' FlPlnCmpntID values: 106 (Audit binder) is a child of
                // 101, while 101 is the parent itself and so is not among the items.
                Assert.True(new NodeHelper(items, "FlPlnCmpntID").findId(106));
                Assert.False(new NodeHelper(items, "FlPlnCmpntID").findId(101));
            }
        }

        [Fact]
        public void ListingReadsIntoResultList()
        {
            using (StandIn standIn = new StandIn())
            {
                ClientSession session = standIn.Login();
                string path = session.getNavigationController().getFullPathById(101, 1, 1);
                Assert.Equal("\\\\Corporate\\Finance", path);
                // A block size of 0 is sent with the scope taken from the path above, so the
                // listing covers Finance's children.
                string query = "<ListingQuery><Scope>" + path + "</Scope><BlockStart>0</BlockStart><BlockSize>0</BlockSize></ListingQuery>";
                string listing = session.getQueryController().runListing(0, query);
                IRMResultList rl = new IRMResultList(listing);
                Assert.Equal(3, rl.ColumnCount);
                Assert.Equal(new[] { "Component", "Name", "Title" }, new[] { rl.getFlPlnCmpntAttrDefCapt(0), rl.getFlPlnCmpntAttrDefCapt(1), rl.getFlPlnCmpntAttrDefCapt(2) });
                // Three columns report 33 percent each, so the widths add up to 99, not 100.
                Assert.Equal(new[] { 33, 33, 33 }, new[] { rl.getPercentageColumnWidth(0), rl.getPercentageColumnWidth(1), rl.getPercentageColumnWidth(2) });
                Assert.Equal(3, rl.ItemCount);
                // Rows and columns count from zero, so row 2, column 1 is the third item's name.
                Assert.Equal("Audit binder", rl.getItemByRowColumnIndex(2, 1));
                // A second list built from the same string must give the same widths and cell, so
                // neither result can depend on calls already made on rl.
                IRMResultList fresh = new IRMResultList(listing);
                Assert.Equal(new[] { 33, 33, 33 }, new[] { fresh.getPercentageColumnWidth(0), fresh.getPercentageColumnWidth(1), fresh.getPercentageColumnWidth(2) });
                Assert.Equal("Audit binder", new IRMResultList(listing).getItemByRowColumnIndex(2, 1));
                // PrimaryKey is not one of the three captions, yet the lookup by column name still
                // finds it and returns the id as a string.
                Assert.Equal("106", rl.getItemByFlPlnCmpntAttrDefColNm(2, "PrimaryKey"));
                // Assert.Throws wants exactly Exception, so a subclass thrown for the unknown
                // column would fail the test.
                Assert.Throws<Exception>(() => rl.AddColumn("NoSuchColumn"));
            }
        }

        [Fact]
        public void FieldsHideAndDeactivateAndBuildTheFieldsText()
        {
            using (StandIn standIn = new StandIn())
            {
                // The new component uses definition 2, the folder definition, which the
                // FlPlnCmpntDefID check below confirms.
                IRMFields fields = new IRMFields(standIn.Login().getTemplateController().getNewComponent(2, 0, 0, 3));
                fields.hideSecurityFields();
                fields.inactivateSecurityFields();
                fields.setVisabilityByFlPlnCmpntAttrDefColNm("VitalRecordConfig", false);
                fields.setActiveStateByFlPlnCmpntAttrDefColNm("VitalRecordConfig", false);
                for (int i = 0; i < fields.Count; i++)
                {
                    // Fields are found by column name, not by position; the name field gets an
                    // ampersand so that escaping shows in the text built below.
                    if (fields.getFlPlnCmpntAttrDefColNm(i) == "SecurityClass" || fields.getFlPlnCmpntAttrDefColNm(i) == "VitalRecordConfig")
                        Assert.False(fields.isVisible(i) || fields.isActive(i));
                    if (fields.getFlPlnCmpntAttrDefColNm(i) == "FlPlnCmpntNm")
                        fields.setValue(i, "A & B");
                }
                Assert.Equal(2, fields.FlPlnCmpntDefID);
                // Only name, title and closed date appear: SecurityClass and VitalRecordConfig,
                // hidden and inactivated above, are left out, and the ampersand comes out as
                // &amp;.
                Assert.Equal("<Fields><Field FlPlnCmpntAttrDefColNm=\"FlPlnCmpntNm\">A &amp; B</Field><Field FlPlnCmpntAttrDefColNm=\"FlPlnCmpntTtl\"></Field>"
                    + "<Field FlPlnCmpntAttrDefColNm=\"ClosedDt\"></Field></Fields>", fields.FieldsXML);
            }
        }

        [Fact]
        public void QueryIsLimitedToItsPath()
        {
            using (StandIn standIn = new StandIn())
            {
                ClientSession session = standIn.Login();
                // The path passed in limits the query to Budgets 2020 and what lies below it.
                IRMQuery query = new IRMQuery(session.getQueryController().getQueryById(1), session, "\\\\Corporate\\Finance\\Budgets 2020", true);
                query.Initialize();
                query.setCriterionValue(0, "budget");
                IRMResultList rl = new IRMResultList(query);
                // Both matches sit under Budgets 2020, and row 1's full path starts with the path
                // given to the query.
                Assert.Equal(2, rl.ItemCount);
                Assert.Equal("\\\\Corporate\\Finance\\Budgets 2020\\Budget final", rl.getItemByFlPlnCmpntAttrDefColNm(1, "NameFullPath"));
            }
        }

        [Fact]
        public void LifeCycleTaskRunsToItsResults()
        {
            using (StandIn standIn = new StandIn())
            {
                ClientSession session = standIn.Login();
                IRMBatchQuery query = new IRMBatchQuery(session.getQueryController().getQueryById(4), session, "", true, OptionalFields.REFERENCE_DATE_TO);
                query.Initialize();
                query.setCriterionValue(1, "2026-12-13");
                // beginTask starts the task on the server; afterwards TaskStatus reads 100 and the
                // task list holds it as TASK_NEW under the query's name.
                query.beginTask();
                Assert.Equal(100, query.TaskStatus);
                Assert.Contains("TaskName=\"Everything due\" Type=\"" + IRMQueryControl.TASK_NEW + "\"", session.getBatchController().getTaskList(1));
                IRMLifeCycleResultList rl = new IRMLifeCycleResultList(query);
                string[] found = new string[rl.ItemCount];
                // Each row becomes its name, plus " root" for a root row and the Conflict column's
                // value where hasConflict is set; for example, Budget final with conflict 2 gives
                // "Budget final 2".
                for (int i = 0; i < rl.ItemCount; i++)
                    found[i] = rl.getItemByFlPlnCmpntAttrDefColNm(i, "TS_FlPlnCmpnt.FlPlnCmpntNm") + (rl.isRoot(i) ? " root" : "") + (rl.hasConflict(i) ? " " + rl.getItemByFlPlnCmpntAttrDefColNm(i, "Conflict") : "");
                // Each root is followed by its own rows, so Budgets 2020's two items come before
                // Audit binder and its one item.
                Assert.Equal(new[] { "Budgets 2020 root", "Budget draft", "Budget final 2", "Audit binder root", "Audit report 1" }, found);
            }
        }

        [Fact]
        public void MaskNamesEachFlagSet()
        {
            // 13 and 11 (checked in the window's mask test) share two bits, printed as VISIBLE and
            // SECURITY; the remaining bit gives REQUIRED here and ACTIVE there.
            Assert.Equal("VISIBLE | REQUIRED | SECURITY", IRMAttrCntrlMsk.toStringRepresentation(13));
            // With no bits set, the result is an empty string, not a placeholder.
            Assert.Equal("", IRMAttrCntrlMsk.toStringRepresentation(0));
        }
    }
}
