-- The stored procedures the program calls through the [Function] methods of
-- SharedDLL.SharedDatabaseDataContext, run batch by batch (split at GO) when the database is
-- made (CreateDataBase) and on update (csUpdateSpSQl). Each result set is typed by the
-- @Result table variable, whose columns are the result class's mapped members.
-- Amounts: a detail's Debtor/Creditor amount is in its currency; the base-currency value is
-- amount * CurrencyPrice when CurrencyID > 1 (as the program's own LINQ code reckons it).

CREATE PROCEDURE dbo.Currecny_journal_tafzili
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[remainDebtor] DECIMAL(38,2) NULL,
		[remainCreditor] DECIMAL(38,2) NULL,
		[description] VARCHAR(6) NULL,
		[debtor] DECIMAL(38,2) NULL,
		[creditor] DECIMAL(38,2) NULL,
		[radif] BIGINT NULL
	);
	-- The currency rows of the journal (CurrencyID > 1) in date order, valued in base currency,
	-- with the running balance split into its debtor or creditor side.
	WITH cur AS (
		SELECT
			ROW_NUMBER() OVER (ORDER BY d.AccountingDocument_DateDoc, d.AccountingDocument_Number, dd.AccountingDocDetail_Row, dd.AccountingDocDetail_ID) AS radif,
			ISNULL(dd.AccountingDocDetail_DebtorAmount, 0) * ISNULL(dd.AccountingDocDetail_CurrencyPrice, 1) AS debtor,
			ISNULL(dd.AccountingDocDetail_CreditorAmount, 0) * ISNULL(dd.AccountingDocDetail_CurrencyPrice, 1) AS creditor
		FROM dbo.AccountingDocDetail dd
		INNER JOIN dbo.AccountingDocument d ON d.AccountingDocument_ID = dd.AccountingDocDetail_AccDocumentID
		WHERE dd.AccountingDocDetail_CurrencyID > 1 AND ISNULL(d.AccountingDocument_Recycle, 0) = 0
	), bal AS (
		SELECT radif, debtor, creditor, SUM(debtor - creditor) OVER (ORDER BY radif ROWS UNBOUNDED PRECEDING) AS remain
		FROM cur
	)
	INSERT INTO @Result ([remainDebtor], [remainCreditor], [description], [debtor], [creditor], [radif])
	SELECT
		CASE WHEN remain > 0 THEN remain ELSE 0 END,
		CASE WHEN remain < 0 THEN -remain ELSE 0 END,
		CASE WHEN remain > 0 THEN 'Debtor' WHEN remain < 0 THEN 'Credit' ELSE 'Zero' END,
		debtor, creditor, radif
	FROM bal;
	SELECT [remainDebtor], [remainCreditor], [description], [debtor], [creditor], [radif] FROM @Result ORDER BY [radif];
END
GO

