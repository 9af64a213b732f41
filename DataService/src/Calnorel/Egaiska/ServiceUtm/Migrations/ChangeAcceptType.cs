namespace Calnorel.Egaiska.ServiceUtm.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class ChangeAcceptType : DbMigration
    {
        public override void Up()
        {
            AlterColumn("dbo.Documents", "IsAccepted", c => c.Int(nullable: false));

            // Swaps 0 and 1 through the temporary 100: a former true becomes 0 and a former false
            // becomes 1.
            Sql("UPDATE [Documents] SET [IsAccepted] = 100 WHERE [IsAccepted] = 0");
            Sql("UPDATE [Documents] SET [IsAccepted] = 0 WHERE [IsAccepted] = 1");
            Sql("UPDATE [Documents] SET [IsAccepted] = 1 WHERE [IsAccepted] = 100");
        }
        
        public override void Down()
        {
            Sql("UPDATE [Documents] SET [IsAccepted] = 100 WHERE [IsAccepted] = 0");
            Sql("UPDATE [Documents] SET [IsAccepted] = 0 WHERE [IsAccepted] = 1");
            Sql("UPDATE [Documents] SET [IsAccepted] = 1 WHERE [IsAccepted] = 100");
            // Must follow the swap, or state 2 would end as 0; here it becomes true.
            Sql("UPDATE [Documents] SET [IsAccepted] = 1 WHERE [IsAccepted] = 2");

            AlterColumn("dbo.Documents", "IsAccepted", c => c.Boolean());
        }
    }
}
