CREATE TABLE IF NOT EXISTS BankProductMapping (sBankCode text, sProductId text, "sATOMRequestHASHKey" text);
CREATE OR REPLACE FUNCTION stp_GetBankProductMappingDetails(text, text, text) RETURNS TABLE ("sATOMRequestHASHKey" text)
AS $$ SELECT m."sATOMRequestHASHKey" FROM BankProductMapping m WHERE m.sBankCode = $1 AND m.sProductId = $2 $$ LANGUAGE sql;
